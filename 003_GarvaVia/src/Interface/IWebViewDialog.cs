/*
 * Shows a titled message with one button, running the callback after hiding.
 */
using System;
using System.Threading.Tasks;

namespace GarvaVia.Interface
{
	public interface IWebViewDialog
	{
		Task ShowMessage(string message, string title, string buttonText, Action afterHideCallback);
	}
}
