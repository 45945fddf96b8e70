// Stand-in for the library's Utility class, other helpers: SQL text pieces, the auto-increment numbers and order parts
// kept in the database, the first connection file, images, folders, registry and version checks.
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        #region Texte SQL
        // Littéral de date Firebird. Un DateTime est rendu sans guillemets (l'appelant les met) ; un DateTime? est rendu
        // entre guillemets, ou NULL. Formats « d » et « D » : la date seule ; autre format : date et heure.
        public static string FormatDateDBase(DateTime date, string format)
        {
            return date.ToString(format == "d" || format == "D" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string FormatDateDBase(DateTime? date, string format = "D")
        {
            return date.HasValue ? "'" + FormatDateDBase(date.Value, format) + "'" : "NULL";
        }

        // Nom complet d'une personne (table Conducteurs, alias facultatif) selon l'ordre choisi dans les paramètres.
        public static string GetNomChampsPersonnel(string alias = "")
        {
            string p = string.IsNullOrEmpty(alias) ? "" : alias + ".";
            if (DBaseRENTAREL.bFirstNameBeforeLast)
                return "TRIM(COALESCE(" + p + "coPrenom, '') || ' ' || COALESCE(" + p + "coNom, ''))";
            return "COALESCE(" + p + "coNom, '') || (CASE WHEN COALESCE(" + p + "coPrenom, '') = '' THEN '' ELSE ', ' || " + p + "coPrenom END)";
        }
        #endregion

        #region Base de données
        // Prochain numéro automatique d'un champ (ex. ORDefaultPO), gardé dans la colonne ReglesCompil.rcNoIncr_<champ>.
        public static string UpdNumeroIncrAutomatique(string champ)
        {
            string colonne = "rcNoIncr_" + champ;
            ManipulationsDBase.AddFieldToDBase("ReglesCompil", colonne, "INTEGER", "0", false);
            object dernier = ManipulationsDBase.GetUneRowUneColumn("SELECT " + colonne + " FROM ReglesCompil");
            int prochain = (dernier == null || dernier == DBNull.Value ? 0 : Convert.ToInt32(dernier)) + 1;
            ManipulationsDBase.ExecuteQuery("UPDATE ReglesCompil SET " + colonne + " = ?", new List<OleDbParameter> { new OleDbParameter("?", prochain) });
            return prochain.ToString();
        }

        // Ajoute à la commande les pièces actives de son fournisseur sous leur seuil de commande (alerte active) qui n'y sont
        // pas déjà ; quantité : la quantité minimale de commande, sinon 1. Vrai si au moins une pièce est ajoutée.
        public static bool AddPartsDueToOrderForVendor(int noSeqOrder)
        {
            if (noSeqOrder <= 0) return false;
            Orders commande = new Orders(noSeqOrder);
            if (commande.ORNoFournisseurs <= 0) return false;

            List<int> listNoSeqPieces = new List<int>();
            using (OleDbConnection conn = new OleDbConnection(ManipulationsDBase.ConnStrDBase))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("SELECT piNoSeq FROM Pieces WHERE piNoFournisseurs = ? AND piInactif = 0"
                    + " AND piAlerteActiveSeuilDeCommande = 1 AND piQteEnMain <= piQteSeuilDeCommande"
                    + " AND piNoSeq NOT IN (SELECT ioNoPieces FROM ItemsOrder WHERE ioNoOrders = ?)", conn);
                cmd.Parameters.Add(new OleDbParameter("?", commande.ORNoFournisseurs));
                cmd.Parameters.Add(new OleDbParameter("?", noSeqOrder));
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) listNoSeqPieces.Add(Convert.ToInt32(reader[0]));
                }
            }

            foreach (int noSeq in listNoSeqPieces)
            {
                Pieces p = new Pieces(noSeq);
                ItemsOrder i = new ItemsOrder();
                i.IONoOrders = noSeqOrder;
                i.IONoPieces = p.NoSeq;
                i.IOPO = commande.ORDefaultPO;
                if (p.PIQteMinDeCommande != 0) i.IOQtyOrdered = p.PIQteMinDeCommande; else i.IOQtyOrdered = 1;
                i.IOUnitCost = p.PICout;
                i.IOTaxe1Applicable = Convert.ToInt32(DBaseRENTAREL.taxe1Applicable);
                i.IOTaxe2Applicable = Convert.ToInt32(DBaseRENTAREL.taxe2Applicable);
                i.AddEnreg();
            }
            return listNoSeqPieces.Count > 0;
        }

        // Crée le fichier de connexion de ce programme : copie de celui du programme frère s'il existe (même base de
        // données), sinon la base locale par défaut.
        public static void CheckNouvelleConnectionDBase(string nomApp, string nomAppSoeur, string codeApp, string codeAppSoeur)
        {
            string dossier = Path.Combine(programDataRENTARELFolderPath, nomApp, "config");
            string fichierSoeur = Path.Combine(programDataRENTARELFolderPath, nomAppSoeur, "config", "config_connection.xml");
            if (File.Exists(fichierSoeur))
            {
                Directory.CreateDirectory(dossier);
                File.Copy(fichierSoeur, Path.Combine(dossier, "config_connection.xml"), true);
                return;
            }
            EditXmlAttr(dossier, "config_connection.xml", "Database_server_name", DBaseRENTAREL.DefautServeur);
            EditXmlAttr(dossier, "config_connection.xml", "Database_connection_type", DBaseRENTAREL.DefautTypeConnexion);
            EditXmlAttr(dossier, "config_connection.xml", "DBase_path", programDataRENTARELFolderPath);
            EditXmlAttr(dossier, "config_connection.xml", "DBase_name", DBaseRENTAREL.DefautFichier);
        }
        #endregion

        #region Fichiers et système
        // Réduit une image pour que son plus grand côté ne dépasse pas la limite (JPEG) ; une image déjà plus petite est
        // rendue telle quelle ; rien ou une image illisible : null.
        public static byte[] MakeThumbnail(byte[] image, int limite)
        {
            if (image == null || image.Length == 0) return null;
            try
            {
                using (MemoryStream msSource = new MemoryStream(image))
                using (Image source = Image.FromStream(msSource))
                {
                    if (source.Width <= limite && source.Height <= limite) return image;
                    double ratio = Math.Min((double)limite / source.Width, (double)limite / source.Height);
                    int largeur = Math.Max(1, (int)Math.Round(source.Width * ratio));
                    int hauteur = Math.Max(1, (int)Math.Round(source.Height * ratio));
                    using (Bitmap reduite = new Bitmap(largeur, hauteur))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Graphics g = Graphics.FromImage(reduite))
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            g.DrawImage(source, 0, 0, largeur, hauteur);
                        }
                        reduite.Save(ms, ImageFormat.Jpeg);
                        return ms.ToArray();
                    }
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        // Supprime le dossier et son contenu, fichiers en lecture seule compris.
        public static void DeleteDirectory(string dossier)
        {
            foreach (string fichier in Directory.GetFiles(dossier, "*", SearchOption.AllDirectories))
                File.SetAttributes(fichier, FileAttributes.Normal);
            Directory.Delete(dossier, true);
        }

        // Cherche le nom affiché parmi les programmes installés (clés Uninstall, 32 et 64 bits, machine et usager).
        public static bool IsApplictionInstalled(string nomApplication)
        {
            const string cleUninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            foreach (RegistryHive ruche in new[] { RegistryHive.LocalMachine, RegistryHive.CurrentUser })
            {
                foreach (RegistryView vue in new[] { RegistryView.Registry64, RegistryView.Registry32 })
                {
                    using (RegistryKey baseKey = RegistryKey.OpenBaseKey(ruche, vue))
                    using (RegistryKey cle = baseKey.OpenSubKey(cleUninstall))
                    {
                        if (cle == null) continue;
                        foreach (string nomSousCle in cle.GetSubKeyNames())
                        {
                            using (RegistryKey sousCle = cle.OpenSubKey(nomSousCle))
                            {
                                if (sousCle != null && string.Equals(sousCle.GetValue("DisplayName") as string, nomApplication, StringComparison.OrdinalIgnoreCase))
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        // .NET Framework 4.5 ou plus : valeur Release de la clé NDP\v4\Full (378389 = 4.5).
        public static bool IsDotNet45VersionOrLater()
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            using (RegistryKey cle = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
            {
                return cle != null && cle.GetValue("Release") is int release && release >= 378389;
            }
        }

        // Compare la version du programme à celle publiée à l'adresse du paramètre UpdateURL_<code> de config_general.xml
        // (la page renvoie un numéro de version) ; sans adresse ou sans réponse lisible : pas de nouvelle version.
        public static bool IsNewerVersionAvailable(string codeApp)
        {
            string adresse = GetXmlAttr(configXMLFilesPath, "config_general.xml", "Application", "UpdateURL_" + codeApp, "");
            if (adresse == "") return false;
            try
            {
                string publiee;
                using (WebClient client = new WebClient()) publiee = client.DownloadString(adresse).Trim();
                Version enCours = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
                return Version.TryParse(publiee, out Version versionPubliee) && versionPubliee > enCours;
            }
            catch (WebException)
            {
                return false;
            }
        }

        // Validation normale du certificat d'un serveur (SMTP, web) : accepté seulement sans erreur de chaîne ni de nom.
        public static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        #endregion
    }
}
