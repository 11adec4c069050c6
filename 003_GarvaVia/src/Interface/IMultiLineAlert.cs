/*
 * Shows an error alert from a title, message and color arrays, with an Ok button by default.
 */
namespace GarvaVia.Interface {
	public interface IMultiLineAlert	{

		void Error(string title, string[] message, string[] colors, string buttonTitle = "Ok");
    }

}
