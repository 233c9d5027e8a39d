using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace S3UpdateTools.Tests
{
    public class UpdateToolsTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartOpensAtStepOne()
        {
            using (UpdateTools form = new UpdateTools())
            {
                form.Show();
                Application.DoEvents();

                Assert.True(Find<Panel>(form, "setup1").Visible);
                Assert.False(Find<Panel>(form, "setup4").Visible);
                Assert.True(Find<CheckBox>(form, "UpdateProCheckBox").Checked);
                Assert.True(Find<TextBox>(form, "FilePathTxt").Enabled);
                Assert.True(Find<Button>(form, "BtnBrowse").Enabled);
                Assert.False(Find<Button>(form, "BtnPre").Enabled);
            }
        }
    }
}
