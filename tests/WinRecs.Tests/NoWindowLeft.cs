using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: WinRecs.Tests.NoWindowLeft]

namespace WinRecs.Tests
{
    /// <summary>
    /// After each test, the windows it left open (a main window a test does not dispose, or one left by a failed assertion) are
    /// disposed: each holds its signed-in controller with every module it opened, so that the tests after it would run with
    /// gigabytes held and timers ticking, ever slower.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class NoWindowLeftAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) { form.Dispose(); }
        }
    }
}
