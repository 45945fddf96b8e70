// Stand-in for the library's Utility, report part: export of an AfficheRapport as a PDF file (the e-mail attachments).
using System.IO;
using DevExpress.XtraReports.UI;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        // Produit le rapport (colonnes gardées, filtre et tri du rapport) et l'exporte sous dossier\nomFichier ; retourne ce chemin.
        public static string ExportReportToPDF(AfficheRapport affRapport, string dossier, string nomFichier)
        {
            Directory.CreateDirectory(dossier);
            string chemin = Path.Combine(dossier, nomFichier);
            affRapport.ChargerParametres(affRapport.NomParametres);
            XtraReport rapport = affRapport.CreerRapport();
            rapport.CreateDocument();
            rapport.ExportToPdf(chemin);
            return chemin;
        }
    }
}
