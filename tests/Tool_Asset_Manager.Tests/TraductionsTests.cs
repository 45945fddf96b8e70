/*
 * Checks that ml.ml_string returns resource text rather than its second argument, under the "fr"
 * culture and then under the first of ml.SupportedCultures, where the expected text is still
 * French.
 */
using System.Globalization;
using System.Threading;
using MultiLang;
using Xunit;

namespace Tool_Asset_Manager.Tests
{
    public class TraductionsTests
    {
        [Fact]
        public void ml_string_donne_le_texte_des_ressources_et_garde_le_neutre_dans_une_autre_culture()
        {
            CultureInfo avant = Thread.CurrentThread.CurrentUICulture;
            try
            {
                ml.ml_UseCulture(new CultureInfo("fr"));
                Assert.Equal("L'édition que vous possédez actuellement (", ml.ml_string(989, "ignoré"));

                ml.ml_UseCulture(new CultureInfo(ml.SupportedCultures[0]));
                Assert.Equal("Mise à jour de la base de données...", ml.ml_string(1726, "ignoré"));
            }
            finally
            {
                // Runs even when an assertion fails, so the thread gets back the UI culture it had
                // before the test.
                Thread.CurrentThread.CurrentUICulture = avant;
            }
        }
    }
}
