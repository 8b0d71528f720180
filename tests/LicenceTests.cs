/*
 * Tests the licence form of FormDefault through its controls. Each test builds a new window, shows
 * the licence form and takes the single LicenceForm among its controls. Fill sets the four
 * required fields to values the checks accept, so a test can spoil one of them and then see which
 * editor has an error text in dxErrorProvider1. A Register click with bad input must leave dialogs
 * empty, a complete form must end in the server's refusal text, and Continue with a key that is
 * not accepted must never reach FormMain.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace Access.Track.Tests
{
    public class LicenceTests
    {
        private static LicenceForm Licence(out FormDefault window)
        {
            window = new FormDefault(Ui.Track());
            window.showLicence();
            // Single throws if showLicence added no LicenceForm or more than one, so the helper
            // fails at once instead of returning the wrong form.
            return window.Controls.OfType<LicenceForm>().Single();
        }

        /// <summary>
        /// The address memo's second line starts with a postal code in the 0000-000 form; the
        /// email-and-postal-code test swaps in an address that has none.
        /// </summary>
        private static void Fill(LicenceForm licence)
        {
            Ui.Get<TextEdit>(licence, "textEditName").Text = "Ana Silva";
            Ui.Get<TextEdit>(licence, "textEditCompany").Text = "Ginásio Central";
            Ui.Get<TextEdit>(licence, "textEditEmail").Text = "ana@example.com";
            Ui.Get<MemoEdit>(licence, "memoEditAdress").Text = "Rua Direita 5\r\n1000-001 Lisboa";
        }

        [Fact]
        public void Register_marks_a_missing_name_and_sends_nothing()
        {
            FormDefault window;
            LicenceForm licence = Licence(out window);
            Fill(licence);
            // Only the name is blanked after Fill, so any error text must belong to that one
            // field.
            Ui.Get<TextEdit>(licence, "textEditName").Text = "";

            var dialogs = Ui.Answer(DialogResult.OK, () => Ui.Click(licence, "simpleButtonRegister"));

            Assert.Empty(dialogs);
            DXErrorProvider errors = Ui.Get<DXErrorProvider>(licence, "dxErrorProvider1");
            // The name editor must carry a non-empty error, while the filled company editor must
            // keep an empty one.
            Assert.NotEqual("", errors.GetError(Ui.Get<TextEdit>(licence, "textEditName")));
            Assert.Equal("", errors.GetError(Ui.Get<TextEdit>(licence, "textEditCompany")));
        }

        [Fact]
        public void Register_checks_the_email_and_the_postal_code()
        {
            FormDefault window;
            LicenceForm licence = Licence(out window);
            Fill(licence);
            Ui.Get<TextEdit>(licence, "textEditEmail").Text = "ana.example.com";
            Ui.Get<MemoEdit>(licence, "memoEditAdress").Text = "Rua Direita 5, Lisboa";

            var dialogs = Ui.Answer(DialogResult.OK, () => Ui.Click(licence, "simpleButtonRegister"));

            Assert.Empty(dialogs);
            DXErrorProvider errors = Ui.Get<DXErrorProvider>(licence, "dxErrorProvider1");
            Assert.NotEqual("", errors.GetError(Ui.Get<TextEdit>(licence, "textEditEmail")));
            // Both the email without an @ and the address without a postal code must be marked in
            // the same Register click.
            Assert.NotEqual("", errors.GetError(Ui.Get<MemoEdit>(licence, "memoEditAdress")));
        }

        [Fact]
        public void Register_shows_the_refusal_of_the_licence_server()
        {
            FormDefault window;
            LicenceForm licence = Licence(out window);
            Fill(licence);

            var dialogs = Ui.Answer(DialogResult.OK, () => Ui.Click(licence, "simpleButtonRegister"));

            Assert.Contains(dialogs, d => d.Contains("recusou"));
        }

        [Fact]
        public void Continue_without_a_valid_key_does_not_open_the_main_window()
        {
            FormDefault window;
            LicenceForm licence = Licence(out window);
            Ui.Get<TextEdit>(licence, "textEditSoftwareKey").Text = System.Convert.ToBase64String(new byte[256]);

            // Continue must show a dialog containing 'não é válida'. Afterwards FormMain must be
            // neither among the open forms nor stored in _acTrackRef.
            var dialogs = Ui.Answer(DialogResult.OK, () => Ui.Click(licence, "simpleButtonContinue"));

            Assert.Contains(dialogs, d => d.Contains("não é válida"));
            Assert.Empty(Application.OpenForms.OfType<FormMain>());
            Assert.Null(window._acTrackRef.FormMain);
        }
    }
}
