/*
 * Checks the licensing code against the current user's registry: the constructor deletes the
 * subkey named by AppState.f and clears AppState.ym and AppState.yl, so every test starts with no
 * stored values. Stored and Store read and write one value through RegistryHelper.OpenAppKey, and
 * Codec encodes values the way the production code expects them. The tests cover the buy form
 * taking over an unlicensed save, the codec round trip, trial start storage, refused offline
 * activation, the license check on three stores and field validation.
 */
using System;
using System.Windows.Forms;
using Licensing;
using Microsoft.Win32;
using Strings;
using Xunit;
using static DataScraper.Tests.Members;

namespace DataScraper.Tests
{
    public class LicensingTests
    {
        public LicensingTests()
        {
            // The false argument stops a missing subkey from throwing, so a clean machine works
            // too.
            Registry.CurrentUser.DeleteSubKeyTree(AppState.f, false);
            AppState.ym = AppState.yl = false;
        }

        private static object Stored(string name)
        {
            // Yields null when the value is absent, which the activation test asserts.
            using (RegistryKey key = RegistryHelper.OpenAppKey()) return key.GetValue(name);
        }

        private static void Store(string name, string value)
        {
            using (RegistryKey key = RegistryHelper.OpenAppKey()) key.SetValue(name, value);
        }

        [Fact]
        public void UnlicensedSaveOfMinedRowsOpensTheBuyFormInstead()
        {
            frmMine mine = new frmMine(new mainFrm());
            bool bought = false, saveAsked = false;
            // Both forms are answered; the flags show which one the save actually opened.
            Dialogs.Answer(() => Call(mine, "saveGridMenuItem_Click", null, EventArgs.Empty),
                ("BuyForm", f => { bought = true; f.Close(); }), ("DialogForm", f => { saveAsked = true; f.Close(); }));
            Assert.True(bought);
            Assert.False(saveAsked);
        }

        [Fact]
        public void CodecDecodesWhatItEncodes()
        {
            Codec codec = new Codec();
            // Round trips a date in the format the trial tracker stores, a short number and a
            // key-like string.
            foreach (string value in new[] { DateTime.Today.ToString(StringTable.GetString572()), "15", "KEY-0042-xyz" })
                Assert.Equal(value, codec.Decode(codec.Encode(value)));
        }

        [Fact]
        public void TrialStartIsStoredAndReadBack()
        {
            // With nothing stored, the tracker takes today as the start and writes GetString547
            // under GetString570.
            new TrialTracker().UpdateTrialDate();
            Assert.Equal(DateTime.Today, AppState.yg);
            Assert.Equal(StringTable.GetString547(), Stored(StringTable.GetString570()));

            DateTime earlier = DateTime.Today.AddDays(-3);
            // A start three days back, encoded as the tracker stores it, must be read back in
            // place of today.
            Store(StringTable.GetString571(), new Codec().Encode(earlier.ToString(StringTable.GetString572())));
            new TrialTracker().UpdateTrialDate();
            Assert.Equal(earlier, AppState.yg);
        }

        [Fact]
        public void ActivationWithoutServerIsRefusedAndWritesNothing()
        {
            BuyForm form = new BuyForm();
            foreach (string box in new[] { "LocationBox", "Country", "City", "UserCode", "UserName", "Idemail" })
                Field<TextBox>(form, box).Text = "any-key";
            // Exactly one message box is shown, AppState.ym stays false and neither registry value
            // is written.
            var shown = MessageBoxes.Answer(() => Call(form, "ConLicnse_Click", null, EventArgs.Empty));
            Assert.Single(shown);
            Assert.False(AppState.ym);
            Assert.Null(Stored(StringTable.GetString550()));
            Assert.Null(Stored(StringTable.GetString266()));
        }

        [Fact]
        public void CheckLicenseRefusesFreshTrialAndExpiredStores()
        {
            Codec codec = new Codec();
            // An empty store fails the check, shows a message box and sets AppState.yl.
            MessageBoxes.Answer(() => Assert.False(LicenseManager.CheckLicense()));
            Assert.True(AppState.yl);

            AppState.yl = false;
            // With GetString550 holding the encoded GetString0 and state A, the check fails and
            // leaves yl false; switching to state a sets it.
            Store(StringTable.GetString550(), codec.Encode(StringTable.GetString0()));
            Store(StringTable.GetString266(), codec.Encode(TrialState.A.ToString()));
            Assert.False(LicenseManager.CheckLicense());
            Assert.False(AppState.yl);

            Store(StringTable.GetString266(), codec.Encode(TrialState.a.ToString()));
            Assert.False(LicenseManager.CheckLicense());
            Assert.True(AppState.yl);
        }

        [Fact]
        public void TrialValidationRefusesAnEmptyRequiredField()
        {
            BuyForm form = new BuyForm();
            bool valid = true;
            // Validation on the fresh form returns false and shows a single message.
            var shown = MessageBoxes.Answer(() => valid = (bool)Call(form, "VariableStringValidation"));
            Assert.False(valid);
            Assert.Single(shown);
        }
    }
}
