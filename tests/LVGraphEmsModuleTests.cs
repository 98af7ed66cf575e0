/*
 * Runs the module's private Main through reflection on its own STA thread, finds the form it
 * opens, closes it from that form's thread and checks that Main returns. The last test builds the
 * module directly and calls the form's activation handlers to check TopMost.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using RaltaLia.LVDacEms.LVGraphEms;
using Xunit;

public class LVGraphEmsModuleTests
{
    private static readonly MethodInfo Main =
        typeof(LVGraphEmsModule).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);

    /// <summary>
    /// Runs Main on its own thread, closes the form it opens and waits for Main to return.
    /// </summary>
    /// <returns>the form that was closed, or null when Main opened none</returns>
    private static Form RunMain(params string[] args)
    {
        // Captured by the lambda so that an exception from Main is rethrown on the test thread.
        Exception error = null;
        Thread main = new Thread(() =>
        {
            try
            {
                Main.Invoke(null, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                // Invoke wraps what Main throws, so unwrapping lets Assert.Throws match the real
                // type, such as FormatException.
                error = e.InnerException;
            }
        });
        main.SetApartmentState(ApartmentState.STA);
        main.Start();
        Form form = null;
        // Polls every 50 ms for up to 200 rounds, about 10 seconds, and stops early once the form
        // appears or Main returns.
        for (int i = 0; i < 200 && form == null && !main.Join(50); i++)
        {
            form = Application.OpenForms.OfType<LVGraphEmsModuleForm>().FirstOrDefault();
        }
        if (form != null)
        {
            // Close has to run on the thread that owns the form.
            form.Invoke((MethodInvoker)form.Close);
        }
        Assert.True(main.Join(10000));
        if (error != null)
        {
            throw error;
        }
        return form;
    }

    [Fact]
    public void StandaloneStartOpensTheFormUntilItIsClosed()
    {
        Assert.NotNull(RunMain());
    }

    [Fact]
    public void HostedStartOpensTheFormAndStopsOnABadHandle()
    {
        Assert.NotNull(RunMain("tcp://localhost:9170/LVDacEmsAcq.rem", "0", "9171"));
        // "abc" is not a number, so Main is expected to throw FormatException.
        Assert.Throws<FormatException>(() => RunMain("tcp://localhost:9170/LVDacEmsAcq.rem", "abc", "9171"));
    }

    [Fact]
    public void ActivateAndDeactivateLeaveTheWindowNotTopmost()
    {
        LVGraphEmsModule module = new LVGraphEmsModule(IntPtr.Zero, 9160);
        module.Initialize();
        using (Form form = module.Controls[0])
        {
            form.Show();

            // TopMost is set first, so the assert shows that the handler cleared it.
            form.TopMost = true;
            Raise(form, "OnActivated");
            Assert.False(form.TopMost);

            form.TopMost = true;
            Raise(form, "OnDeactivate");
            Assert.False(form.TopMost);
        }
    }

    private static void Raise(Form form, string method)
    {
        // These handlers are protected, so reflection is needed to call them.
        typeof(Form).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(form, new object[] { EventArgs.Empty });
    }
}
