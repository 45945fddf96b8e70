// Stand-in for the library's UpdateDBaseRENTAREL: the OleDb connection string and the schema update of the Firebird database
// (missing tables created from their column definitions, missing columns added, NoSeq given by a generator and a trigger;
// triggers for the quantities of receiving/return slip lines and the parts inventory log).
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

        // Une base de la version 3 (ou vide) reçoit les tables et colonnes de la version 4 ; vrai si ses tables y sont toutes ensuite.
        public static bool UpdateDBaseFromV3ToV4()
        {
            UpdateDBaseV4();
            return Definitions().Keys.Where(t => !t.StartsWith("TAM_")).All(ManipulationsDBase.TableExiste);
        }

        // Les tables communes (sans le préfixe TAM_) : ReglesCompil, Conducteurs, Pieces, Orders, ...
        public static void UpdateDBaseV4()
        {
            foreach (KeyValuePair<string, List<ChampsDBase>> table in Definitions().Where(t => !t.Key.StartsWith("TAM_")))
                MettreAJourTable(table.Key, table.Value);
            CreerTriggerQuantites("DetailBonsReception", "dbrNoItemsOrder", "dbrQte", "ioQtyReceived", "+", "ioQtyShipped", "SELECT 1 FROM BonsReception WHERE brNoSeq = OLD.dbrNoBonsReception");
            CreerTriggerQuantites("DetailBonsRetour", "dbretNoItemsOrder", "dbretQte", "ioQtyReturned", "-", null, null);
            // Un changement de l'inventaire d'une pièce est un ajustement manuel (transaction sans provenance), sauf si celui qui le fait
            // a mis piDontAddLGTINextTime à 1 et inscrit lui-même la transaction (sortie, retour, bon de réception) : le drapeau revient à 0.
            if (PeutCreerTrigger("Pieces"))
                ManipulationsDBase.ExecuteQuery("CREATE TRIGGER TRG_PIECES_QTE FOR Pieces ACTIVE BEFORE INSERT OR UPDATE POSITION 10 AS BEGIN"
                    + " IF (NEW.piDontAddLGTINextTime = 1) THEN NEW.piDontAddLGTINextTime = 0;"
                    + " ELSE IF (COALESCE(NEW.piQteEnMain, 0) <> COALESCE(OLD.piQteEnMain, 0)) THEN INSERT INTO LogTransInventaire (lgtiNoPiece, lgtiQteAjustement, lgtiDateTime)"
                    + " VALUES (NEW.piNoSeq, COALESCE(NEW.piQteEnMain, 0) - COALESCE(OLD.piQteEnMain, 0), CURRENT_TIMESTAMP); END");
        }

        // Faux si la table a déjà des triggers autres que celui de sa numérotation (base créée par un autre programme, qui fait déjà ce travail).
        private static bool PeutCreerTrigger(string table)
        {
            return Convert.ToInt32(ManipulationsDBase.GetUneRowUneColumn("SELECT COUNT(*) FROM RDB$TRIGGERS WHERE TRIM(RDB$RELATION_NAME) = ? AND COALESCE(RDB$SYSTEM_FLAG, 0) = 0 AND TRIM(RDB$TRIGGER_NAME) <> ?",
                new List<System.Data.OleDb.OleDbParameter> { ManipulationsDBase.Parametre(table.ToUpperInvariant()), ManipulationsDBase.Parametre("TRG_" + table.ToUpperInvariant() + "_BI") })) == 0;
        }

        // Une ligne de bon de réception (de retour) ajoutée, changée ou supprimée met à jour la quantité reçue (retournée) de l'item
        // de commande et l'inventaire de sa pièce, avec la transaction d'inventaire liée à l'item (lgtiNoItemsOrder). La quantité expédiée
        // (champEnvoye) suit les lignes ajoutées, changées ou supprimées de leur bon (requeteBon); à l'annulation d'un bon, ViewOR la diminue
        // lui-même puis supprime le bon avant ses lignes : une ligne dont le bon n'existe plus ne la change pas.
        private static void CreerTriggerQuantites(string table, string champItem, string champQte, string champItemsOrder, string signe, string champEnvoye, string requeteBon)
        {
            if (!PeutCreerTrigger(table))
                return;
            // ligne : NEW. (la ligne ajoutée compte) ou OLD. (la ligne retirée est décomptée) ; le retour diminue l'inventaire.
            Func<string, bool, string> effet = (ligne, bAjout) =>
            {
                string qte = ligne + champQte, item = ligne + champItem, stock = (bAjout == (signe == "+")) ? "+" : "-";
                return "UPDATE ItemsOrder SET " + champItemsOrder + " = " + champItemsOrder + (bAjout ? " + " : " - ") + qte + " WHERE ioNoSeq = " + item + ";"
                    + " UPDATE Pieces SET piDontAddLGTINextTime = 1, piQteEnMain = piQteEnMain " + stock + " " + qte + " WHERE piNoSeq = (SELECT ioNoPieces FROM ItemsOrder WHERE ioNoSeq = " + item + ");"
                    + " INSERT INTO LogTransInventaire (lgtiNoPiece, lgtiNoItemsOrder, lgtiQteAjustement, lgtiDateTime) SELECT ioNoPieces, ioNoSeq, " + (stock == "-" ? "-" : "") + qte
                    + ", CURRENT_TIMESTAMP FROM ItemsOrder WHERE ioNoSeq = " + item + " AND ioNoPieces <> 0 AND " + qte + " <> 0;";
            };
            ManipulationsDBase.ExecuteQuery("CREATE TRIGGER TRG_" + table.ToUpperInvariant() + "_QTE FOR " + table + " ACTIVE AFTER INSERT OR UPDATE OR DELETE POSITION 10 AS BEGIN"
                + " IF (NOT DELETING) THEN BEGIN " + effet("NEW.", true) + " END IF (NOT INSERTING) THEN BEGIN " + effet("OLD.", false) + " END"
                + (champEnvoye == null ? "" : " IF (NOT DELETING) THEN UPDATE ItemsOrder SET " + champEnvoye + " = " + champEnvoye + " + NEW." + champQte
                    + " - (CASE WHEN UPDATING THEN OLD." + champQte + " ELSE 0 END) WHERE ioNoSeq = NEW." + champItem + ";"
                    + " ELSE IF (EXISTS(" + requeteBon + ")) THEN UPDATE ItemsOrder SET " + champEnvoye + " = " + champEnvoye + " - OLD." + champQte + " WHERE ioNoSeq = OLD." + champItem + ";") + " END");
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
            // Les rangées que le programme cherche par leur description (dxwcheckout, dxwCheckIN, dxwAjModASS).
            foreach (string description in nomTable == "TAM_SF_AssetStatus" ? new[] { "Checked out", "In storage" } : nomTable == "TAM_SF_AssetLoanAgr" ? new[] { "Default" } : new string[0])
                ManipulationsDBase.ExecuteQuery("INSERT INTO " + nomTable + " (" + colonnes[1].NomChamps + ") VALUES (?)", new List<System.Data.OleDb.OleDbParameter> { ManipulationsDBase.Parametre(description) });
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
                ManipulationsDBase.GetUneRowUneColumn("SELECT GEN_ID(" + generateur + ", CAST(? AS BIGINT)) FROM RDB$DATABASE",
                    new List<System.Data.OleDb.OleDbParameter> { ManipulationsDBase.Parametre(ManipulationsDBase.GetMaxNoSeq(nomTable, cle.NomChamps)) });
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
            // Le dernier changement du mot de passe : la création de la base tant qu'il n'y en a pas eu (LoginForm lit la date).
            colonnes.Add(Col("ReglesCompil", "rcDateLastPwdChange_TAM", "DATE", "CURRENT_DATE"));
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
            foreach (string nom in new[] { "rcServerCompAtActiv_TAM", "rcCompItWasActivFrom_TAM" })
                colonnes.Add(Col("ReglesCompil", nom, "VARCHAR(100)"));
            return colonnes;
        }

        private static ChampsDBase Col(string table, string nom, string type, string defautDBase = null, bool isCle = false)
        {
            return ChampsDBase.Definir(table, nom, type, null, defautDBase, isCle);
        }
    }
}
