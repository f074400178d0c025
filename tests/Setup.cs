using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Spa24H_Evo.Tests
{
    /// <summary>
    /// The program reads config.ini beside the program that runs it, here the test host: the
    /// shipped file is put there before the tests that use it.
    /// </summary>
    public abstract class WithConfig
    {
        internal static readonly string ConfigFile = Path.Combine(Application.StartupPath, "config.ini");

        static WithConfig()
        {
            File.Copy(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "config.ini"), ConfigFile, true);
        }

        internal static Config LoadConfig()
        {
            Config config = new Config();
            config.LoadConfFile(ConfigFile);
            return config;
        }

        internal static T Find<T>(Control parent, string name)
        {
            return (T)(object)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// What a form keeps for itself, such as the laps and the LapManager the main window
        /// hands to NewLapForm.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void CloseOtherForms(Form keep)
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != keep).ToList())
                open.Close();
        }
    }
}
