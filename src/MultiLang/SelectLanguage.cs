// Language choice window (MultiLang.SelectLanguage): lists ml.SupportedCultures, applies the chosen
// culture and keeps it in the user's application data folder.
using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace MultiLang
{
    public class SelectLanguage : Window
    {
        private static readonly string fichierLangue = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Tool_Asset_Manager", "language.txt");
        private readonly ListBox lbLangues = new ListBox { Margin = new Thickness(0, 0, 0, 8) };

        public SelectLanguage()
        {
            Title = "Language";
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            foreach (string nom in ml.SupportedCultures)
                lbLangues.Items.Add(new ListBoxItem { Content = new CultureInfo(nom).NativeName, Tag = nom });
            Button btnOK = new Button { Content = "OK", IsDefault = true, Width = 80, HorizontalAlignment = HorizontalAlignment.Right };
            btnOK.Click += (s, e) =>
            {
                if (lbLangues.SelectedItem != null)
                    DialogResult = true;
            };
            StackPanel panel = new StackPanel { Margin = new Thickness(10), MinWidth = 220 };
            panel.Children.Add(lbLangues);
            panel.Children.Add(btnOK);
            Content = panel;
        }

        // Applies the saved language; the choice is shown when none is saved, or always when
        // toujoursAfficher. Returns true when the language changed. The window is closed on return.
        public bool LoadSettingsAndShow(bool toujoursAfficher = false)
        {
            string langueSauvee = File.Exists(fichierLangue) ? File.ReadAllText(fichierLangue).Trim() : "";
            string langue = langueSauvee;
            if (langue == "" || toujoursAfficher)
            {
                lbLangues.SelectedIndex = Array.IndexOf(ml.SupportedCultures, langue != "" ? langue : CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
                if (ShowDialog() == true)
                    langue = (string)((ListBoxItem)lbLangues.SelectedItem).Tag;
            }
            Close();
            if (langue == "")
                return false;
            CultureInfo ci = new CultureInfo(langue);
            ml.ml_UseCulture(ci);
            CultureInfo.DefaultThreadCurrentUICulture = ci;
            if (langue == langueSauvee)
                return false;
            Directory.CreateDirectory(Path.GetDirectoryName(fichierLangue));
            File.WriteAllText(fichierLangue, langue);
            return true;
        }
    }
}
