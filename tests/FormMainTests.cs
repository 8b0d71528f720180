/*
 * Checks that setContainerInfoView puts exactly one screen into the info container held by the
 * main panel, that a later EmptyViewInfo replaces it, and that the form's AccessTrack points back
 * to the form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Access.Track.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void The_info_view_shows_a_screen_and_EmptyViewInfo_closes_it()
        {
            FormMain main = Ui.Main();
            try
            {
                Control screen = new DevExpress.XtraEditors.XtraUserControl();
                main.setContainerInfoView(screen);
                Control view = Ui.Get<Control>(main, "containerInfoView");
                Assert.Same(screen, view.Controls.Cast<Control>().Single());
                Assert.True(main.mainPanel.Controls.Contains(view));

                main.setContainerInfoView(new EmptyViewInfo());
                Assert.IsType<EmptyViewInfo>(view.Controls.Cast<Control>().Single());
                Assert.Same(main, main.AccessTrack.FormMain);
            }
            finally { main.Close(); }
        }
    }
}
