/*
 * Holds the login outcome data and hands itself to the ILoginState given at construction; Request
 * does nothing when that state is null.
 */
using GarvaVia.Interface;

namespace GarvaVia.Implementation
{
    public class LoginContext
    {
        ILoginState _state;

        public User User { get; set; }
        public Is3User Is3User { get; set; }
        public string ErrorMessage { get; set; }


        public LoginContext(ILoginState state)
        {
            _state = state;
        }

        public  void Request()
        {
            if (_state != null)
            {
                _state.Handle(this);
            }
        }
    }
}
