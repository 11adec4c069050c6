/*
 * Video quality levels Hight 0, Medium 1 and Low 2.
 */
namespace GarvaVia
{
	public enum VimeoQuality {
		Hight, Medium, Low
    }
}
