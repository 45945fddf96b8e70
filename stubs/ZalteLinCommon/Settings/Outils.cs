// Stand-ins for the library's small helper classes: e-mail check and sending, SQL text helpers (ML, X, TablesORA),
// alert and maintenance-state enums, the machine identifier and the customer setup flag of ZalteLinCommon.App.
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;

namespace ZalteLinCommon
{
    public class RegexUtilities
    {
        // Une adresse simple : partie locale, @, domaine avec au moins un point ; aucun espace.
        public bool IsValidEmail(string courriel)
        {
            if (string.IsNullOrWhiteSpace(courriel)) return false;
            return Regex.IsMatch(courriel, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
        }
    }

    // Courriel avec pièces jointes, envoyé par le serveur SMTP des paramètres de messagerie (DBaseRENTAREL).
    public class MAPI
    {
        private readonly List<string> listPiecesJointes = new List<string>();
        private readonly List<string> listDestinataires = new List<string>();

        public void AddAttachment(string chemin)
        {
            listPiecesJointes.Add(chemin);
        }

        public void AddRecipientTo(string courriel)
        {
            listDestinataires.Add(courriel);
        }

        public void SendMailPopup(string sujet, string corps)
        {
            if (DBaseRENTAREL.sEmailEnvoyeur_TAM == "" || DBaseRENTAREL.sEmailHoteSMTP_TAM == "" || listDestinataires.Count == 0)
            {
                MessageBox.Show("Les paramètres de messagerie (expéditeur et serveur SMTP) doivent être inscrits avant l’envoi d’un courriel.", Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            using (MailMessage msg = new MailMessage { From = new MailAddress(DBaseRENTAREL.sEmailEnvoyeur_TAM), Subject = sujet, Body = corps ?? "" })
            using (SmtpClient client = new SmtpClient(DBaseRENTAREL.sEmailHoteSMTP_TAM))
            {
                foreach (string destinataire in listDestinataires) msg.To.Add(destinataire);
                if (int.TryParse(DBaseRENTAREL.sEmailPortSMTP_TAM, out int port) && port > 0) client.Port = port;
                client.EnableSsl = DBaseRENTAREL.bEmailEnableSSL_TAM;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                if (DBaseRENTAREL.bEmailSecureLoginEnabled_TAM) client.Credentials = new NetworkCredential(DBaseRENTAREL.sEmailUserEnvoyeur_TAM, DBaseRENTAREL.sEmailPwdEnvoyeur_TAM);
                try
                {
                    // Pièces jointes existantes seulement, lues en partage (la base de données ouverte, par exemple).
                    foreach (string chemin in listPiecesJointes)
                        if (File.Exists(chemin)) msg.Attachments.Add(new Attachment(new FileStream(chemin, FileMode.Open, FileAccess.Read, FileShare.ReadWrite), Path.GetFileName(chemin)));
                    client.Send(msg);
                    MessageBox.Show("Le courriel a été envoyé.", Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("L’envoi a échoué : " + ex.Message, Utility.AppTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
    }

    // Morceaux de texte SQL mis bout à bout : Add sépare du texte précédent, AddWithSpace entoure d'espaces.
    public static class ML
    {
        public static string Add(string texte)
        {
            return " " + texte;
        }

        public static string AddWithSpace(string texte)
        {
            return " " + texte + " ";
        }
    }

    // Liste de noms de colonnes pour GetListeChamps.
    public static class X
    {
        public static List<string> L(params string[] noms)
        {
            return new List<string>(noms);
        }
    }

    // Noms de tables et type de colonne texte pour le SQL des rappels.
    public static class TablesORA
    {
        public sealed class Table
        {
            public string TableName { get; }

            public Table(string nom)
            {
                TableName = nom;
            }
        }

        public const string VARCHAR = "VARCHAR";
        public static readonly Table Conducteurs = new Table("Conducteurs");
        public static readonly Table SF_LocalisationsInv = new Table("SF_LocalisationsInv");
        public static readonly Table SF_Manufacturier = new Table("SF_Manufacturier");
        public static readonly Table TAM_AssetNotes = new Table("TAM_AssetNotes");
        public static readonly Table TAM_Assets = new Table("TAM_Assets");
        public static readonly Table TAM_ServicesAssets = new Table("TAM_ServicesAssets");
        public static readonly Table TAM_SF_AssetStatus = new Table("TAM_SF_AssetStatus");
        public static readonly Table TAM_SF_AssetType = new Table("TAM_SF_AssetType");
    }

    // Codes des types d'alerte (colonne alTypeAlerte) : le nom de la valeur est le code.
    public enum TypeAlerte_Enum
    {
        ASSRET, TAMENT, TAMNO, INVENT,
        UDF1CO, UDF2CO, UDF3CO, UDF4CO, UDF5CO, UDF6CO, UDF7CO, UDF8CO,
        UDF1AS, UDF2AS, UDF3AS, UDF4AS, UDF5AS, UDF6AS, UDF7AS, UDF8AS
    }

    // État d'entretien d'un article ou d'un entretien (assEtatEntretien, svEtatEntretien) : 0 à jour, 1 requis bientôt, 2 en retard.
    public static class EtatEntretienUtility
    {
        public enum EnumEetatEntretien
        {
            iReqThisWeek = 1,
            iOverDue = 2
        }
    }

    public static class AppCommon
    {
        public enum EtatEntretien
        {
            voirSous = 1,
            enRetard = 2
        }
    }

    public static class HardwareInfo
    {
        // Identifiant stable du poste : SHA-256 (hexadécimal) des numéros du processeur, du BIOS et de la carte mère (WMI).
        public static string GenerateUID_VSOFT()
        {
            string ids = LireWmi("Win32_Processor", "ProcessorId") + "|" + LireWmi("Win32_BIOS", "SerialNumber") + "|" + LireWmi("Win32_BaseBoard", "SerialNumber");
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(ids))) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        private static string LireWmi(string classe, string propriete)
        {
            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT " + propriete + " FROM " + classe))
            {
                foreach (ManagementObject mo in mos.Get())
                {
                    object valeur = mo[propriete];
                    if (valeur != null) return valeur.ToString().Trim();
                }
            }
            return "";
        }
    }

    // Réglage d'installation particulière (formulaire de sélection d'articles) ; activé par le programme s'il y a lieu.
    public static class App
    {
        public static bool bCustSetup_rmsl;
    }
}
