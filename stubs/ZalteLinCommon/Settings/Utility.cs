// Stand-in for the library's Utility class, settings side: the shared enums, the values the program hands over at start
// and the XML settings files (plain and encrypted attributes).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ZalteLinCommon
{
    public static partial class Utility
    {
        #region Enums
        // Deux états seulement : les autres noms sont des synonymes (0 reste « aucun état »).
        public enum etatModif
        {
            Ajout = 1,
            Modif = 2,
            AjoutEncours = Ajout, ajouter = Ajout, Creation = Ajout, EnAjout = Ajout, NouveauMod = Ajout,
            ModifEncours = Modif, MODIFICATION = Modif, Modification = Modif, modifier = Modif, ModifierMod = Modif, EnModification = Modif
        }

        // Sélection à faire après un rafraîchissement de grille ; les valeurs se combinent.
        [Flags]
        public enum typeSelectionView
        {
            Aucune = 0,
            NoSeq = 1,
            NoSeqEnCoursDansView = 2,
            AutreChamps = 4,
            Current = 8,
            Previous = 16,
            DerniereLigne = 32,
            DernierEnreg = 64,
            EnregCourant = 128,
            Edition = 256,
            RowFond = 512,
            RowSelectionde1ere_de_la_liste = 1024,
            AjoutModifSurDBase = 2048
        }

        // Fenêtre ou grille d'où une fenêtre d'ajout/modification est ouverte (0 : non précisé).
        public enum FenetreDeProvenance
        {
            AffichageENT = 1, AffichageENTM, Atool, c_dashbInvent, c_dashbOrders, Detail_ENT, Detail_ProgEnt, dxwRepConducteur_Conducteur,
            EntretiensEffectues, EntretiensMaitreAssets, FenetreNO, FicheAsset, Incidents, IncidentsAssets, LUEMainDOeuvreDetailEnt,
            LUEMaterielDetailEnt, LUEPieceDetailEnt, OnglEmploy, Pieces, RepTech_Technicien, Reservations, ViewARE, ViewOR, ViewOR_OR
        }

        public enum TypePeriode
        {
            Mois = 1
        }
        #endregion

        #region Valeurs transmises par le programme
        public static string appPath;
        public static string AppTitle;
        public static string MajorVersionApp;
        public static string programDataRENTARELFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ZalteLin Data");
        public static string configXMLFilesPath;
        public static string layoutXMLFilesPath;
        public static string cryptingKey;
        public static string themeEnCours;
        public static string s_UniteOdo;
        public static string EmailSupport;
        public static string notesPourBugReport = "";
        public static Action delegRefreshVariableApp;
        // Pinceaux (Brush) du thème en cours, gardés en object pour que Utility se charge sans WPF (tests sous Mono).
        public static object defaultTextColorThemeEnCours;
        public static object defaultBackGroundTxtColorThemeEnCours;

        public static bool bCustSetup_brirovan, bCustSetup_fenbevel, bCustSetup_ixderel, bCustSetup_zalreren;
        public static bool bDontSerializeAll, bDontSerializeGrids, bDontSerializeReports, bDontSerializeToolbar;

        public static bool IsModeDemo, IsExpiree, IsNetworkable, IsPremiereOuvertureApp, IsVersionDistributeur;
        public static DateTime? DateInstall;
        public static DateTime DateExpire;
        public static int NbreJoursDemoAlloues, NbreJoursRestants;
        public static int niveauEnCours_PasEdition, niveauEnCours_PasSuppression;
        #endregion

        #region Fichiers de paramètres XML
        // Valeur d'un attribut ; fichier, élément ou attribut absent : la valeur par défaut.
        public static string GetXmlAttr(string dossier, string fichier, string element, string attribut, string defaut = "")
        {
            XmlElement el = TrouverElement(ChargerXml(Path.Combine(dossier, fichier)), element);
            if (el == null || !el.HasAttribute(attribut)) return defaut;
            return el.GetAttribute(attribut);
        }

        // Écrit l'attribut sur l'élément « Application » ; le dossier, le fichier et l'élément sont créés au besoin.
        public static void EditXmlAttr(string dossier, string fichier, string attribut, string valeur)
        {
            Directory.CreateDirectory(dossier);
            string chemin = Path.Combine(dossier, fichier);
            XmlDocument doc = ChargerXml(chemin) ?? new XmlDocument();
            XmlElement el = TrouverElement(doc, "Application");
            if (el == null)
            {
                el = doc.CreateElement("Application");
                if (doc.DocumentElement == null) doc.AppendChild(el); else doc.DocumentElement.AppendChild(el);
            }
            el.SetAttribute(attribut, valeur ?? "");
            doc.Save(chemin);
        }

        // Les fichiers chiffrés gardent leur structure XML ; chaque valeur d'attribut est chiffrée (AES, voir Chiffrer).
        public static string GetEncryptedXmlAttr(string dossier, string fichier, string element, string attribut, string cle)
        {
            string valeur = GetXmlAttr(dossier, fichier, element, attribut, null);
            if (string.IsNullOrEmpty(valeur)) return "";
            try
            {
                return Dechiffrer(valeur, cle);
            }
            catch (Exception ex) when (ex is FormatException || ex is CryptographicException)
            {
                return "";
            }
        }

        public static void EditEncryptedXmlAttr(string dossier, string fichier, string attribut, string valeur, string cle)
        {
            EditXmlAttr(dossier, fichier, attribut, Chiffrer(valeur ?? "", cle));
        }

        // Chiffre sur place toutes les valeurs d'attribut de l'élément d'un fichier écrit en clair.
        public static void EncryptXmlDoc(string cheminFichier, string element, string cle)
        {
            XmlDocument doc = ChargerXml(cheminFichier);
            XmlElement el = TrouverElement(doc, element);
            if (el == null) return;
            foreach (XmlAttribute attr in el.Attributes) attr.Value = Chiffrer(attr.Value, cle);
            doc.Save(cheminFichier);
        }

        private static XmlDocument ChargerXml(string chemin)
        {
            if (!File.Exists(chemin)) return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(chemin);
            return doc;
        }

        private static XmlElement TrouverElement(XmlDocument doc, string element)
        {
            if (doc == null || doc.DocumentElement == null) return null;
            if (doc.DocumentElement.Name == element) return doc.DocumentElement;
            return doc.DocumentElement.GetElementsByTagName(element)[0] as XmlElement;
        }

        // Format : Base64(IV de 16 octets + texte chiffré AES-CBC) ; clé de 256 bits = SHA-256 de la clé donnée (cryptingKey si vide).
        private static string Chiffrer(string texte, string cle)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = CleAes(cle);
                aes.GenerateIV();
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] donnees = Encoding.UTF8.GetBytes(texte);
                    byte[] chiffre = enc.TransformFinalBlock(donnees, 0, donnees.Length);
                    byte[] resultat = new byte[aes.IV.Length + chiffre.Length];
                    aes.IV.CopyTo(resultat, 0);
                    chiffre.CopyTo(resultat, aes.IV.Length);
                    return Convert.ToBase64String(resultat);
                }
            }
        }

        private static string Dechiffrer(string texteChiffre, string cle)
        {
            byte[] donnees = Convert.FromBase64String(texteChiffre);
            if (donnees.Length < 32) throw new CryptographicException();
            using (Aes aes = Aes.Create())
            {
                aes.Key = CleAes(cle);
                byte[] iv = new byte[16];
                Array.Copy(donnees, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(dec.TransformFinalBlock(donnees, 16, donnees.Length - 16));
                }
            }
        }

        private static byte[] CleAes(string cle)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(string.IsNullOrEmpty(cle) ? cryptingKey ?? "" : cle));
            }
        }
        #endregion
    }
}
