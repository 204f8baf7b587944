/*
 * Gives all tests one long-lived STA thread for WinForms work, fed through a blocking queue.
 * Helpers reach controls by name, toolbar items by caption and non-public fields by reflection.
 * Run posts a test body to that thread and waits with a timeout. It disposes forms left open and
 * rethrows the first failure on the caller's thread. Dialogs works alongside: it is created before
 * an action that shows modal dialogs. Its timer, running on that thread, spots each new modal form
 * and posts the next queued answer to it. Test parallelism is off, since all tests share one
 * thread and one error slot.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZENROVIA.Audit.DataCompare.Tests
{
    /// <summary>
    /// Runs every test's UI work on one thread, and reaches the forms the way a user sees them:
    /// toolbar items by caption, editors of bar edit items, controls by name.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Test bodies, run in order by the UI thread. Nothing completes the queue, so that thread
        /// loops until the process ends.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();
        /// <summary>
        /// The first exception from a UI message-loop callback during the current test.
        /// </summary>
        private static Exception uiError;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                // Application.ThreadException receives exceptions from message handling, such as
                // those raised during DoEvents or a modal loop. Only the first per test is kept.
                Application.ThreadException += (s, e) => uiError = uiError ?? e.Exception;
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            // Background, so the thread does not keep the test host alive. STA, because WinForms
            // controls need a single-threaded apartment.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    // Reset on the UI thread before the body runs, so an error from an earlier
                    // test is not reported again.
                    uiError = null;
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        // Copied to an array first, because disposing a form removes it from
                        // OpenForms during the loop.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            form.Dispose();
                        }
                        // The test's own exception takes precedence over one raised in an event
                        // handler.
                        error = error ?? uiError;
                        done.Set();
                    }
                });
                // The timeout is read from UI_TIMEOUT in seconds, defaulting to 180 when unset. On
                // timeout the UI thread is still busy with this test, so later tests queue behind
                // it.
                if (!done.Wait(TimeSpan.FromSeconds(double.Parse(Environment.GetEnvironmentVariable("UI_TIMEOUT") ?? "180"))))
                {
                    throw new TimeoutException("the UI did not finish the test");
                }
            }
            if (error != null)
            {
                // Rethrown with its original stack trace, so the failure points into the test
                // body.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            // Lets the form's Load and Shown handlers finish before the test touches it.
            Application.DoEvents();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types, because GetField does not return private fields declared on
            // a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants. Single throws if no control, or several controls, have
            // that name.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Find<T>(Control root) where T : Control
        {
            // The first control of that type in depth-first, parent-before-child order.
            return All(root).OfType<T>().First();
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // Drop-down children follow their parent item, so nested menus at any depth are
                // searched.
                if (item is ToolStripDropDownItem dropDown)
                {
                    foreach (ToolStripItem child in Items(dropDown.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>Clicks the toolbar button or drop-down entry with that caption.</summary>
        public static void Click(Control root, string caption)
        {
            // The first item with this exact Text in any tool strip, drop-downs included. First
            // throws if none matches.
            ToolStripItem item = All(root).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Text == caption);
            if (item is ToolStripSplitButton split)
            {
                // For a split button, only the button part is clicked, not its drop-down.
                split.PerformButtonClick();
            }
            else
            {
                item.PerformClick();
            }
            Application.DoEvents();
        }

        /// <summary>Clicks the button of that name.</summary>
        public static void Press(Control root, string buttonName)
        {
            Find<Button>(root, buttonName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Opens the popup menu on the control (raising BeforePopup) and clicks an entry.</summary>
        public static void ClickMenu(PopupMenu menu, Control on, string caption)
        {
            // Showing the menu on the control runs its popup handling, which sets which entries
            // are Available. The entry is picked while open, then the menu is closed and the entry
            // clicked directly.
            menu.Show(on, new System.Drawing.Point(5, 5));
            Application.DoEvents();
            ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == caption && i.Available);
            menu.Close();
            item.PerformClick();
            Application.DoEvents();
        }

        public static List<string> MenuCaptions(PopupMenu menu, Control on)
        {
            menu.Show(on, new System.Drawing.Point(5, 5));
            Application.DoEvents();
            // Hidden entries and separators are left out of the captions.
            List<string> captions = menu.Items.Cast<ToolStripItem>().Where(i => i.Available && !(i is ToolStripSeparator)).Select(i => i.Text).ToList();
            menu.Close();
            return captions;
        }

        /// <summary>The editor control (CheckBox, ComboBox, TextBox) that shows a bar edit item.</summary>
        public static T Editor<T>(Control root, BarEditItem item) where T : Control
        {
            foreach (ToolStripControlHost host in All(root).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).OfType<ToolStripControlHost>())
            {
                // Each hosted editor's Tag is expected to be a link object with an Item property.
                // The host whose Item is this same bar item, by reference, owns the editor.
                object link = host.Tag;
                if (link != null && link.GetType().GetProperty("Item", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(link) == item)
                {
                    return (T)host.Control;
                }
            }
            throw new InvalidOperationException("no editor for " + item.Caption);
        }
    }

    /// <summary>
    /// Answers the modal dialogs that appear while it lives, in order: each answer runs once its
    /// dialog is shown, posted to the dialog so that a dialog it opens is answered in turn. A
    /// dialog with no answer left is cancelled. The texts of all dialogs are kept.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// Answers in the order their dialogs are expected to appear.
        /// </summary>
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Forms open at construction plus each dialog already handled, so no form is answered
        /// twice.
        /// </summary>
        private readonly HashSet<Form> known = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread's message loop, so it runs while a modal dialog
        /// or DoEvents pumps messages.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The text of every handled dialog in order of appearance, cancelled ones included.
        /// </summary>
        public readonly List<string> Shown = new List<string>();

        public Dialogs()
        {
            foreach (Form form in Application.OpenForms)
            {
                known.Add(form);
            }
            timer.Tick += Tick;
            timer.Start();
        }

        public Dialogs Then(Action<Form> answer)
        {
            answers.Enqueue(answer);
            return this;
        }

        public Dialogs Then(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it with that result.
            return Then(form => form.DialogResult = result);
        }

        /// <summary>
        /// Answers not yet used. 0 means every queued answer met a dialog.
        /// </summary>
        public int Pending { get { return answers.Count; } }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Only new forms that are visible and modal qualify. Known forms and non-modal
                // windows are skipped.
                if (known.Contains(form) || !form.Visible || !form.Modal)
                {
                    continue;
                }
                known.Add(form);
                Shown.Add(TextOf(form));
                // With no answers left, the dialog is cancelled so the test does not hang.
                Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : f => f.DialogResult = DialogResult.Cancel;
                // BeginInvoke runs the answer after this tick returns, inside the dialog's own
                // loop. A dialog opened by that answer is picked up by a later tick.
                form.BeginInvoke(new Action(() => answer(form)));
                // One dialog per tick; another new one is handled 50 ms later.
                return;
            }
        }

        /// <summary>A message box's message, or a dialog's caption.</summary>
        private static string TextOf(Form form)
        {
            // Forms with a non-public msgbox_text field report its value; others report their
            // caption.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(form) : form.Text;
        }

        public void Dispose()
        {
            // Disposing the timer stops answering. Dialogs that appear afterwards are left to the
            // code that shows them.
            timer.Dispose();
        }
    }
}
