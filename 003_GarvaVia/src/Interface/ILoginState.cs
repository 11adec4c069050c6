/*
 * One login state; Handle acts on the LoginContext passed in.
 */
using GarvaVia.Implementation;
namespace GarvaVia.Interface
{
	public interface ILoginState
	{
		void Handle(LoginContext context);
	}
}
