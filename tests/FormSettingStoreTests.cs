/*
 * Writes settings through one FormSettingStore and reads them through new stores for the same form
 * name. It checks that a missing key gives back the supplied default and that a global setting is
 * visible from a store for another form. It also checks that a saved form size and grid column
 * width come back after being changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lanroVio;
using Xunit;

namespace RENRONEX.Tests
{
    public class FormSettingStoreTests
    {
        [Fact]
        public void SettingsAndFormLayoutSurviveANewStore()
        {
            // The GUID suffix gives every run its own form name, so values left by earlier runs
            // cannot satisfy the assertions.
            string formName = "F_Test" + Guid.NewGuid().ToString("N");
            new FormSettingStore(formName).SetSettingValue("SzukajOdPocz", "N");
            new FormSettingStore(formName).SetGlobalAppSettingValue("XMLImpFldr" + formName, "/tmp/imp");

            FormSettingStore store = new FormSettingStore(formName);
            Assert.Equal("N", store.GetSettingValue("SzukajOdPocz", "T"));
            Assert.Equal("T", store.GetSettingValue("Brak", "T"));
            Assert.Equal("/tmp/imp", new FormSettingStore("Inny").GetGlobalAppSettingValue("XMLImpFldr" + formName, string.Empty));

            using (Form form = new Form { Name = formName, StartPosition = FormStartPosition.Manual })
            {
                DataGridView grid = new DataGridView { Name = "dgMain" };
                grid.Columns.Add("Nazwa", "Nazwa");
                form.Controls.Add(grid);
                form.Size = new Size(640, 480);
                grid.Columns[0].Width = 222;
                store.SaveSettings(form);

                form.Size = new Size(300, 200);
                grid.Columns[0].Width = 50;
                // A fresh store applies the layout, so the size and width must have been persisted
                // by SaveSettings, not kept in the saving instance.
                new FormSettingStore(formName).ApplySettings(form);
                Assert.Equal(new Size(640, 480), form.Size);
                Assert.Equal(222, grid.Columns[0].Width);
            }
        }
    }
}
