// Stand-in for the library's UpdateDBaseRENTAREL: the OleDb connection string and the schema update of the Firebird database
// (missing tables created from their column definitions, missing columns added, NoSeq given by a generator and a trigger).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalteLinCommon
{
    public static class UpdateDBaseRENTAREL
    {
        // Firebird par IBProvider; bEmbarque : serveur Firebird embarqué (fichier local) au lieu du serveur dbaseServer.
        public static string SetConnStr(bool bEmbarque)
        {
            string fichier = Path.Combine(DBaseRENTAREL.dbasePath, DBaseRENTAREL.dbaseFile);
            string serveur = DBaseRENTAREL.dbaseServer == "(local)" ? "localhost" : DBaseRENTAREL.dbaseServer;
            return "Provider=LCPI.IBProvider.3;Location=" + (bEmbarque ? fichier : serveur + ":" + fichier)
                + ";User ID=" + DBaseRENTAREL.userDBase + ";Password=" + DBaseRENTAREL.pwdDBase
                + ";ctype=UTF8;dialect=3;auto_commit=true" + (bEmbarque ? ";dbclient_type=fb.embedded" : "");
        }

        // Une base de la version 3 (ou vide) reçoit les tables et colonnes de la version 4.
        public static bool UpdateDBaseFromV3ToV4()
        {
            UpdateDBaseV4();
            return true;
        }

        // Les tables communes (sans le préfixe TAM_) : ReglesCompil, Conducteurs, Pieces, Orders, ...
        public static void UpdateDBaseV4()
        {
            foreach (KeyValuePair<string, List<ChampsDBase>> table in Definitions().Where(t => !t.Key.StartsWith("TAM_")))
                MettreAJourTable(table.Key, table.Value);
        }

        // Les tables propres à Tool & Asset Manager (TAM_...).
        public static void UpdateDBaseTAM()
        {
            foreach (KeyValuePair<string, List<ChampsDBase>> table in Definitions().Where(t => t.Key.StartsWith("TAM_")))
                MettreAJourTable(table.Key, table.Value);
        }

        internal static string NomGenerateur(string table)
        {
            return "GEN_" + table.ToUpperInvariant() + "_ID";
        }

        // Crée une table manquante selon sa définition (ManipulationsDBase.AddFieldToDBase sur une base neuve).
        internal static void CreerTable(string nomTable)
        {
            KeyValuePair<string, List<ChampsDBase>> table = Definitions().FirstOrDefault(t => string.Equals(t.Key, nomTable, StringComparison.OrdinalIgnoreCase));
            if (table.Key == null) throw new ArgumentException("La table '" + nomTable + "' n'a pas de définition.");
            CreerTable(table.Key, table.Value);
        }

        private static void MettreAJourTable(string nomTable, List<ChampsDBase> colonnes)
        {
            if (!ManipulationsDBase.TableExiste(nomTable))
            {
                CreerTable(nomTable, colonnes);
                return;
            }
            foreach (ChampsDBase champ in colonnes)
                ManipulationsDBase.AddFieldToDBase(nomTable, champ.NomChamps, champ.TypeChamps, champ.ValeurParDefautDBase, true);
            CreerNumerotation(nomTable, colonnes);
        }

        private static void CreerTable(string nomTable, List<ChampsDBase> colonnes)
        {
            ManipulationsDBase.ExecuteQuery("CREATE TABLE " + nomTable + " (" + string.Join(", ", colonnes.Select(c => c.NomChamps + " " + c.TypeChamps
                + (c.IsChampsNoSeq ? " NOT NULL PRIMARY KEY" : string.IsNullOrEmpty(c.ValeurParDefautDBase) ? "" : " DEFAULT " + c.ValeurParDefautDBase))) + ")");
            CreerNumerotation(nomTable, colonnes);
            // Les réglages tiennent dans une seule rangée.
            if (nomTable == "ReglesCompil") ManipulationsDBase.ExecuteQuery("INSERT INTO ReglesCompil DEFAULT VALUES");
        }

        // Le générateur (repris au plus grand NoSeq existant) et le trigger qui donnent son NoSeq à une rangée insérée sans NoSeq.
        private static void CreerNumerotation(string nomTable, List<ChampsDBase> colonnes)
        {
            ChampsDBase cle = colonnes.FirstOrDefault(c => c.IsChampsNoSeq);
            if (cle == null) return;
            string generateur = NomGenerateur(nomTable);
            string trigger = "TRG_" + nomTable.ToUpperInvariant() + "_BI";
            if (!ObjetExiste("RDB$GENERATORS", "RDB$GENERATOR_NAME", generateur))
            {
                ManipulationsDBase.ExecuteQuery("CREATE SEQUENCE " + generateur);
                ManipulationsDBase.ExecuteQuery("ALTER SEQUENCE " + generateur + " RESTART WITH " + ManipulationsDBase.GetMaxNoSeq(nomTable, cle.NomChamps));
            }
            if (!ObjetExiste("RDB$TRIGGERS", "RDB$TRIGGER_NAME", trigger))
            {
                ManipulationsDBase.ExecuteQuery("CREATE TRIGGER " + trigger + " FOR " + nomTable + " ACTIVE BEFORE INSERT POSITION 0 AS BEGIN IF (NEW."
                    + cle.NomChamps + " IS NULL) THEN NEW." + cle.NomChamps + " = GEN_ID(" + generateur + ", 1); END");
            }
        }

        private static bool ObjetExiste(string tableSysteme, string champNom, string nom)
        {
            return Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT COUNT(*) FROM " + tableSysteme + " WHERE TRIM(" + champNom + ") = ?",
                new List<System.Data.OleDb.OleDbParameter> { ManipulationsDBase.Parametre(nom) })) > 0;
        }

        // Les 44 tables de TablesRENTAREL, plus les tables que seul le SQL du programme nomme.
        private static Dictionary<string, List<ChampsDBase>> Definitions()
        {
            Dictionary<string, List<ChampsDBase>> tables = new Dictionary<string, List<ChampsDBase>>();
            foreach (Type type in typeof(TablesDBase).GetNestedTypes())
            {
                EnregDBase enreg = (EnregDBase)Activator.CreateInstance(type);
                tables.Add(enreg.NomTableEnreg, enreg.ColonnesEnreg);
            }
            tables.Add("ReglesCompil", ReglesCompil());
            tables.Add("LogEvenements", new List<ChampsDBase> { Col("LogEvenements", "lgeNoSeq", "INT", null, true), Col("LogEvenements", "lgeDateTransaction", "TIMESTAMP") });
            // Tables de Vehicle Fleet Manager 4.0 (même base) jointes par les transactions d'inventaire, créées vides si ce programme est absent.
            tables.Add("DetailEntretiens", new List<ChampsDBase> { Col("DetailEntretiens", "deNoSeq", "INT"), Col("DetailEntretiens", "deNoEntretien", "INT"), Col("DetailEntretiens", "deNoPiece", "INT") });
            tables.Add("Entretiens", new List<ChampsDBase> { Col("Entretiens", "entNoSeq", "INT") });
            return tables;
        }

        // La rangée unique des réglages : textes vides, nombres et options à 0 par défaut.
        private static List<ChampsDBase> ReglesCompil()
        {
            List<ChampsDBase> colonnes = new List<ChampsDBase>();
            foreach (string nom in new[] { "rcCIEName_TAM", "rcCIEAddress_TAM", "rcCIECity_TAM", "rcCIEState_TAM", "rcCIECountry_TAM", "rcCIEWebsite_TAM",
                "rcCIEEmail_TAM", "rcEmailHoteSMTP_TAM", "rcEmailEnvoyeur_TAM", "rcEmailUserEnvoyeur_TAM", "rcEmailPwdEnvoyeur_TAM", "rcMotPasseAdmin_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "VARCHAR(150)", "''"));
            foreach (string nom in new[] { "rcCIEPhone_TAM", "rcCIEFax_TAM", "rcCIEZipCode_TAM", "rcEmailPortSMTP_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "VARCHAR(50)", "''"));
            foreach (string nom in new[] { "rcEmailSecureLoginEnabled_TAM", "rcEmailEnableSSL_TAM", "rcModeAssetsMultiple_TAM", "rcRefMainGridAuto_TAM",
                "rcNoEditLocOnChkIn_TAM", "rcFirstNameBeforeLast", "rcIsEnabledPwdChange_TAM", "rcSecuriteActive_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "SMALLINT"));
            foreach (string nom in new[] { "rcNbreJourParDefautAvRapp_TAM", "rcNbDaysPwdChange_TAM", "rcJobCardNoSeqIxderel_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "INT"));
            colonnes.Add(Col("ReglesCompil", "rcTauxTaxe1", "NUMERIC(18,6)"));
            colonnes.Add(Col("ReglesCompil", "rcTauxTaxe2", "NUMERIC(18,6)"));
            colonnes.Add(Col("ReglesCompil", "rcDateLastPwdChange_TAM", "DATE"));
            // Une date passée : les rappels sont calculés au premier démarrage.
            colonnes.Add(Col("ReglesCompil", "rcDateDerniereMAJAlertes_TAM", "DATE", "'2000-01-01'"));
            colonnes.Add(Col("ReglesCompil", "rcLogoCIE", "BLOB"));
            for (int i = 1; i <= 8; i++)
            {
                colonnes.Add(Col("ReglesCompil", "rcLabelUDF" + i + "_CO", "VARCHAR(100)", "''"));
                colonnes.Add(Col("ReglesCompil", "rcLabelUDF" + i + "_TAM_ASS", "VARCHAR(100)", "''"));
                colonnes.Add(Col("ReglesCompil", "rcLabelUDFSimple" + i + "_TAM_ASS", "VARCHAR(100)", "''"));
                if (i > 4) continue;
                colonnes.Add(Col("ReglesCompil", "rcLabelUDFSimple" + i + "_BR", "VARCHAR(100)", "''"));
                colonnes.Add(Col("ReglesCompil", "rcLabelUDFSimple" + i + "_BRET", "VARCHAR(100)", "''"));
            }
            // Colonnes écrites par l'activation (Activation.cs); rcDateInstall_TAM, rcZalteLinID_TAM, rcVISION_TAM, rcACTION_TAM et
            // rcCodeActivation_TAM sont ajoutées par App.UpdateDBase avec leurs propres valeurs par défaut.
            foreach (string nom in new[] { "rcServerCompAtActiv_TAM", "rcVinitySoftID_TAM", "rcCompItWasActivFrom_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "VARCHAR(100)"));
            return colonnes;
        }

        private static ChampsDBase Col(string table, string nom, string type, string defautDBase = null, bool isCle = false)
        {
            return ChampsDBase.Definir(table, nom, type, null, defautDBase, isCle);
        }
    }
}
