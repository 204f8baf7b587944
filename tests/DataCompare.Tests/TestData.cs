/*
 * Shared fixtures: the program's word dictionary, loaded from the test output folder, and a submit
 * step that sends a screen's comparison under a unique title and checks the confirmation.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZENROVIA.Audit.DataCompare.Dictionary;

namespace ZENROVIA.Audit.DataCompare.Tests
{
    internal static class TestData
    {
        /// <summary>The program's dictionary file, as copied beside the tests.</summary>
        public static WordDictionary Dictionary()
        {
            WordDictionary dictionary = new WordDictionary();
            // The path is relative to the run's base directory, so the dictionary file must be
            // copied into the test output.
            dictionary.LoadDictionary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZENROVIA.Audit", "Dictionary", "Dictionary.dat"));
            return dictionary;
        }

        /// <summary>Submits the screen's comparison under a new title, which it returns.</summary>
        public static string Submit(Screen screen)
        {
            // The GUID makes the title unique, so later lookups by title find exactly one
            // submission.
            string title = "提交-" + Guid.NewGuid().ToString("N");
            Dialogs dialogs = new Dialogs()
                .Then(submit =>
                {
                    Screen.Fill(submit, "txtTitle", title);
                    Ui.Press(submit, "btnOK");
                })
                .Then(DialogResult.OK);
            using (dialogs)
            {
                Ui.Click(screen.Form, "提交");
            }
            // Shown[1] is the second dialog, the confirmation message that follows the title
            // dialog.
            Xunit.Assert.Equal("提交成功。", dialogs.Shown[1]);
            return title;
        }
    }
}
