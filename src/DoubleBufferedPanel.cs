/*
 * Panel that draws through an off-screen buffer to reduce redraw flicker.
 */
using System.Windows.Forms;

public sealed class DoubleBufferedPanel : Panel
{
	public DoubleBufferedPanel()
	{
		// DoubleBuffered is protected, so only a subclass can turn it on.
		base.DoubleBuffered = true;
	}
}
