/*
 * Checks the license start-up with nothing stored and with keys that fail, plus the key-format and
 * checksum helpers. The first test saves the current settings under the application name, clears
 * them and writes them back in finally, so a run leaves the stored license as it was.
 */
using System;
using Microsoft.VisualBasic;
using NorveRo;
using Xunit;

namespace AsDim.Tests
{
    public class LizenzTests
    {
        const string App = "RENBEDORAsDim";

        [Fact]
        public void LizenzStart_NothingStoredOrInvalidKeys_IsInvalidAndSaysWhy()
        {
            // The code treats null as no stored section, both here in the restore loop and in
            // ClearStore.
            string[,] saved = Interaction.GetAllSettings(App, "Lizenz");
            try
            {
                ClearStore();
                Check();
                foreach (var key in new[] { "Lizenzkey", "Registrierkey", "Freischaltkey" })
                    Interaction.SaveSetting(App, "Lizenz", key, "AB1CD-2EF3G-H4IJ5-KL6MN-7OP8Q");
                Interaction.SaveSetting(App, "Lizenz", "Kunde", "Muster GmbH");
                Interaction.SaveSetting(App, "Lizenz", "Ort", "Graz");
                Assert.Equal("Muster GmbH", Check().AppKunde);
            }
            finally
            {
                ClearStore();
                for (int i = 0; saved != null && i < saved.GetLength(0); i++) Interaction.SaveSetting(App, "Lizenz", saved[i, 0], saved[i, 1]);
            }
        }

        static AppLizenzStartDetail Check()
        {
            AppLizenzStartDetail detail = default(AppLizenzStartDetail);
            // The start-up object is created and disposed inside ModalCloser.Run, and the detail
            // read there is checked after it returns.
            var texts = ModalCloser.Run(() => { using (var start = new clsLizenzStart(App)) detail = start.CurrentAppLizenzDetail; }, "OK");
            Assert.False(detail.bolGueltig);
            // Exactly one text must come back, naming all three rejected keys.
            Assert.Single(texts);
            foreach (var m in new[] { "Ungültiger Lizenzschlüssel!", "Ungültiger Aktivierungsschlüssel!", "Ungültiger Freischaltschlüssel!" })
                Assert.Contains(m, texts[0]);
            return detail;
        }

        static void ClearStore()
        {
            if (Interaction.GetAllSettings(App, "Lizenz") != null) Interaction.DeleteSetting(App, "Lizenz");
        }

        [Fact]
        public void CheckAppKey_AcceptsOnlyFiveGroupsOfFive()
        {
            Assert.True(modAppLizenz.CheckAppKey("12345-67890-12345-67890-12345"));
            Assert.False(modAppLizenz.CheckAppKey(""));
            Assert.False(modAppLizenz.CheckAppKey("12345-67890-12345-67890"));
            Assert.False(modAppLizenz.CheckAppKey("12345-67890-12345-67890-12345-12345"));
            // This key has the same 29-character length as the valid one, but groups of 5, 4, 5, 5
            // and 6, so group lengths are checked and not only the total.
            Assert.False(modAppLizenz.CheckAppKey("12345-6789-12345-67890-123456"));
        }

        [Fact]
        public void ChecksumAndSalt_KeepRegistrierkeyGroupsFiveDigits()
        {
            Assert.Equal(0, modLizenz.GetStringInt(null));
            Assert.Equal(0, modLizenz.GetStringInt(""));
            var name = new string('ü', 500) + "Muster GmbH";
            Assert.InRange(modLizenz.GetStringInt(name), 0, 59999);
            Assert.Equal(modLizenz.GetStringInt(name), modLizenz.GetStringInt(name));
            Assert.NotEqual(modLizenz.GetStringInt("Wien"), modLizenz.GetStringInt("Graz"));
            // 200 draws, each inside 10000..20000 inclusive.
            for (int i = 0; i < 200; i++) Assert.InRange(modLizenz.GetRNDNummer(), 10000, 20000);
        }
    }
}
