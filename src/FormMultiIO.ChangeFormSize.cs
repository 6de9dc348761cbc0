/*
 * Fixes the form at one size: the given width plus FormMain.BorderWidth, by the given height.
 */
namespace Caldelio
{
    public partial class FormMultiIO
    {
        private void ChangeFormSize(int width, int height)
        {
            this.MinimumSize = new System.Drawing.Size(width + FormMain.BorderWidth, height);
            // Setting the maximum equal to the minimum stops the user from resizing the window.
            this.MaximumSize = this.MinimumSize;
            this.Size = this.MinimumSize;
        }
    }
}
