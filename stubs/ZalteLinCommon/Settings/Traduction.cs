// Stand-in for the library's Traduction class: the translated UI texts (plain French, the program's own language).
// Four members are SQL expressions (the readable frequency and reminder of a maintenance), built from the texts.
namespace ZalteLinCommon
{
    public static class Traduction
    {
        public static string AFaire, s_jours, s_UniteOdo, sAccordDePret, sAccordsDePret, sAfficherUnRappel, sAgentResponsableDuPret,
            sAjouterUneListeDEntretiens, sAjustement_manuel, sAjustementInventaire, sAncienneQte, sApercuAvantImpression, sArticle, sArticles,
            sArticlesEnSaPossession, sArticlesPretes, sArticlesRetournes, sAttention, sAutres, sBonDeReception, sBonDeRetour, sBonsDeReception,
            sBonsDeRetour, sCategoriesFournisseur, sChampDefiniParUsager, sChampsDefiniParUsager, sChampsDeSelection, sChantier, sChantiers,
            sCheckIn, sCheckOut, sCodeABarre, sCommande, sCommandee, sCommandes, sCommentaires, sCondition, sConducteurs, sConsommables, sCout,
            sCoutAutres, sCoutMainDOeuvre, sCoutMateriel, sCoutPieces, sCoutTotal, sCreeeLe, sDate, sDateRequis, sDepartement, sDepartements,
            sDepense, sDernierEntretienLe, sDernierRecuPourPretDArticles, sDernierRecuPourRetourDArticles, sDescrDepense, sDescription,
            sDescrTel1, sDescrTel2, sDetail, sDetailDEntretien, sDisponible, sDupliquer, sEmprunteur, sEn_attente, sEntenteDePret,
            sEnTraitement, sEntrepot, sEntrepriseEnCharge, sEntretien, sEntretienEnRetard, sEntretiens, sEntretiensEffectues,
            sEntretiensMaitre, sEnvoiPartiel, sEnvoyee, sEtat, sEtatDEnvoi, sEtatDeReception, sEtatsProvinces, sExpiration,
            sExpirationGarantie, sFichiersAttaches, sFournisseur, sFournisseurs, sFrequenceDEntretien, sFrequenceResult_TAM,
            sFrequenceResultGeneral_TAM, sGarantie, sGroupeDArticles, sGroupesDArticles, sHeures, sHeures_2, sImpossibleOuvrirFichier,
            sImpressionRapide, sIncident, sIncidents, sItem, sItemsDeLaCommande, sJournalDesTransactions, sJours_2, sLaCommandeEstVide,
            sLArticleDevraitEtreDeRetour, sListesEntretiensMaitre, sLocalisationInv, sLocalisationInventaire, sLongueur, sMainDOeuvre,
            sManufacturier, sManufacturiers, sMateriel, sModele, sModifierLesCommentaires, sMois, sMouvement, sNA, sND, sNiveauDAcces,
            sNiveauxDAcces, sNom, sNomDeFamille, sNomDeLEmploye, sNomDuConducteur, sNon, sNonTraite, sNote, sNoteEnRetard, sNotes,
            sNouvelleQte, sNumero, sNumeroDePiece, sNumeroDeSerie_PAS_VIN, sNumeroDOrdrePO, sOu, sOui, sOuvrirLeFichier, sPersonne,
            sPersonneEnPossession, sPersonnel, sPhoto, sPiece, sPieceACommander, sPieces, sPiecesUtilisees, sPO, sPoids, sPoste, sPostes,
            sPrenom, sPreteA, sProchainEntretien, sProgrammeDEntretien, sProvenance, sProvientDuChantier, sQte, sQteARecevoir,
            sQteEnInventaire, sQteRecue, sRappAvantDuFreqENTResultGeneral_TAM, sRappAvantDuFreqSVResultGeneral_TAM, sRappels,
            sRappelsLiesALInventaire, sRappelsLiesAuxArticles, sRappelsLiesAuxConducteurs, sRapports, sRecue, sRecuePartiellement,
            sRecuPourPretDArticles, sRecuPourRetourDArticles, sReference, sRequis, sReservation, sReservations, sRetournePar,
            sRetourPrevuLe, sSemaines, sSignatures, sSommaire, sSurLeChantier, sTechnicien, sTechnicienEnCharge, sTelephone1, sTelephone2,
            sTempsHeures, sTotalDeLaCommande, sTotalDeLaCommandeAvantRetours, sTotalDesItemsARecevoir, sTotalDesItemsRecusAvantRetours,
            sTotalDesItemsRetournes, sTraite, sTransactionDInventaire, sTransactionsDInventaire, sTypeDArticle, sTypeDeDepense,
            sTypeDeRappel, sTypeDeTransaction, sTypeDeUniteDeMesure, sUnite, sUniteDeMesure, sUniteDeReferenceDeSonType, sUnitesDeMesure,
            sUsagers, sUtiliseeLe, sValeurRecue, sValeurRetournee, sVehicule, sVolume, sVotreNiveauDaccesModif;

        // Les textes existent dès le premier accès, même avant l'appel explicite au démarrage.
        static Traduction()
        {
            LoadVariablesTraduction();
        }

        // Les apostrophes sont typographiques (’) : plusieurs textes sont insérés tels quels dans du SQL.
        public static void LoadVariablesTraduction()
        {
            AFaire = "À faire";
            s_jours = " jour(s)";
            s_UniteOdo = "km";
            sAccordDePret = "Accord de prêt";
            sAccordsDePret = "Accords de prêt";
            sAfficherUnRappel = "Afficher un rappel";
            sAgentResponsableDuPret = "Agent responsable du prêt";
            sAjouterUneListeDEntretiens = "Ajouter une liste d’entretiens";
            sAjustement_manuel = "Ajustement manuel";
            sAjustementInventaire = "Ajustement d’inventaire";
            sAncienneQte = "Ancienne qté";
            sApercuAvantImpression = "Aperçu avant impression";
            sArticle = "Article";
            sArticles = "Articles";
            sArticlesEnSaPossession = "Articles en sa possession";
            sArticlesPretes = "Articles prêtés";
            sArticlesRetournes = "Articles retournés";
            sAttention = "Attention";
            sAutres = "Autres";
            sBonDeReception = "Bon de réception";
            sBonDeRetour = "Bon de retour";
            sBonsDeReception = "Bons de réception";
            sBonsDeRetour = "Bons de retour";
            sCategoriesFournisseur = "Catégories de fournisseur";
            sChampDefiniParUsager = "Champ défini par l’usager";
            sChampsDefiniParUsager = " (champ défini par l’usager)";
            sChampsDeSelection = "Champs de sélection";
            sChantier = "Chantier";
            sChantiers = "Chantiers";
            sCheckIn = "Retour";
            sCheckOut = "Sortie";
            sCodeABarre = "Code à barres";
            sCommande = "Commande";
            sCommandee = "Commandée";
            sCommandes = "Commandes";
            sCommentaires = "Commentaires";
            sCondition = "Condition";
            sConducteurs = "Personnel";
            sConsommables = "Consommables";
            sCout = "Coût";
            sCoutAutres = "Coût autres";
            sCoutMainDOeuvre = "Coût main-d’œuvre";
            sCoutMateriel = "Coût matériel";
            sCoutPieces = "Coût pièces";
            sCoutTotal = "Coût total";
            sCreeeLe = "Créée le";
            sDate = "Date";
            sDateRequis = "Date requise";
            sDepartement = "Département";
            sDepartements = "Départements";
            sDepense = "Dépense";
            sDernierEntretienLe = "Dernier entretien le";
            sDernierRecuPourPretDArticles = "Dernier reçu pour prêt d’articles";
            sDernierRecuPourRetourDArticles = "Dernier reçu pour retour d’articles";
            sDescrDepense = "Description de la dépense";
            sDescription = "Description";
            sDescrTel1 = "Description téléphone 1";
            sDescrTel2 = "Description téléphone 2";
            sDetail = "Détail";
            sDetailDEntretien = "Détail d’entretien";
            sDisponible = "Disponible";
            sDupliquer = "Dupliquer";
            sEmprunteur = "Emprunteur";
            sEn_attente = "En attente";
            sEntenteDePret = "Entente de prêt";
            sEnTraitement = "En traitement";
            sEntrepot = "Entrepôt";
            sEntrepriseEnCharge = "Entreprise en charge";
            sEntretien = "Entretien";
            sEntretienEnRetard = "Entretien en retard";
            sEntretiens = "Entretiens";
            sEntretiensEffectues = "Entretiens effectués";
            sEntretiensMaitre = "Entretiens maîtres";
            sEnvoiPartiel = "Envoi partiel";
            sEnvoyee = "Envoyée";
            sEtat = "État";
            sEtatDEnvoi = "État d’envoi";
            sEtatDeReception = "État de réception";
            sEtatsProvinces = "États / provinces";
            sExpiration = "Expiration";
            sExpirationGarantie = "Expiration de la garantie";
            sFichiersAttaches = "Fichiers attachés";
            sFournisseur = "Fournisseur";
            sFournisseurs = "Fournisseurs";
            sFrequenceDEntretien = "Fréquence d’entretien";
            sGarantie = "Garantie";
            sGroupeDArticles = "Groupe d’articles";
            sGroupesDArticles = "Groupes d’articles";
            sHeures = "Heures";
            sHeures_2 = "Heures";
            sImpossibleOuvrirFichier = "Impossible d’ouvrir le fichier";
            sImpressionRapide = "Impression rapide";
            sIncident = "Incident";
            sIncidents = "Incidents";
            sItem = "Item";
            sItemsDeLaCommande = "Items de la commande";
            sJournalDesTransactions = "Journal des transactions";
            sJours_2 = "Jours";
            sLaCommandeEstVide = "La commande est vide";
            sLArticleDevraitEtreDeRetour = "L’article devrait être de retour";
            sListesEntretiensMaitre = "Listes d’entretiens maîtres";
            sLocalisationInv = "Localisation";
            sLocalisationInventaire = "Localisation d’inventaire";
            sLongueur = "Longueur";
            sMainDOeuvre = "Main-d’œuvre";
            sManufacturier = "Manufacturier";
            sManufacturiers = "Manufacturiers";
            sMateriel = "Matériel";
            sModele = "Modèle";
            sModifierLesCommentaires = "Modifier les commentaires";
            sMois = "Mois";
            sMouvement = "Mouvement";
            sNA = "N/A";
            sND = "N/D";
            sNiveauDAcces = "Niveau d’accès";
            sNiveauxDAcces = "Niveaux d’accès";
            sNom = "Nom";
            sNomDeFamille = "Nom de famille";
            sNomDeLEmploye = "Nom de l’employé";
            sNomDuConducteur = "Nom de la personne";
            sNon = "Non";
            sNonTraite = "Non traité";
            sNote = "Note";
            sNoteEnRetard = "Note en retard";
            sNotes = "Notes";
            sNouvelleQte = "Nouvelle qté";
            sNumero = "Numéro";
            sNumeroDePiece = "Numéro de pièce";
            sNumeroDeSerie_PAS_VIN = "Numéro de série";
            sNumeroDOrdrePO = "Numéro d’ordre (PO)";
            sOu = "ou";
            sOui = "Oui";
            sOuvrirLeFichier = "Ouvrir le fichier";
            sPersonne = "Personne";
            sPersonneEnPossession = "Personne en possession";
            sPersonnel = "Personnel";
            sPhoto = "Photo";
            sPiece = "Pièce";
            sPieceACommander = "Pièce à commander";
            sPieces = "Pièces";
            sPiecesUtilisees = "Pièces utilisées";
            sPO = "PO";
            sPoids = "Poids";
            sPoste = "Poste";
            sPostes = "Postes";
            sPrenom = "Prénom";
            sPreteA = "Prêté à";
            sProchainEntretien = "Prochain entretien";
            sProgrammeDEntretien = "Programme d’entretien";
            sProvenance = "Provenance";
            sProvientDuChantier = "Provient du chantier";
            sQte = "Qté";
            sQteARecevoir = "Qté à recevoir";
            sQteEnInventaire = "Qté en inventaire";
            sQteRecue = "Qté reçue";
            sRappels = "Rappels";
            sRappelsLiesALInventaire = "Rappels liés à l’inventaire";
            sRappelsLiesAuxArticles = "Rappels liés aux articles";
            sRappelsLiesAuxConducteurs = "Rappels liés au personnel";
            sRapports = "Rapports";
            sRecue = "Reçue";
            sRecuePartiellement = "Reçue partiellement";
            sRecuPourPretDArticles = "Reçu pour prêt d’articles";
            sRecuPourRetourDArticles = "Reçu pour retour d’articles";
            sReference = "Référence";
            sRequis = "Requis";
            sReservation = "Réservation";
            sReservations = "Réservations";
            sRetournePar = "Retourné par";
            sRetourPrevuLe = "Retour prévu le";
            sSemaines = "Semaines";
            sSignatures = "Signatures";
            sSommaire = "Sommaire";
            sSurLeChantier = "Sur le chantier";
            sTechnicien = "Technicien";
            sTechnicienEnCharge = "Technicien en charge";
            sTelephone1 = "Téléphone 1";
            sTelephone2 = "Téléphone 2";
            sTempsHeures = "Temps (heures)";
            sTotalDeLaCommande = "Total de la commande";
            sTotalDeLaCommandeAvantRetours = "Total de la commande avant retours";
            sTotalDesItemsARecevoir = "Total des items à recevoir";
            sTotalDesItemsRecusAvantRetours = "Total des items reçus avant retours";
            sTotalDesItemsRetournes = "Total des items retournés";
            sTraite = "Traité";
            sTransactionDInventaire = "Transaction d’inventaire";
            sTransactionsDInventaire = "Transactions d’inventaire";
            sTypeDArticle = "Type d’article";
            sTypeDeDepense = "Type de dépense";
            sTypeDeRappel = "Type de rappel";
            sTypeDeTransaction = "Type de transaction";
            sTypeDeUniteDeMesure = "Type d’unité de mesure";
            sUnite = "Unité";
            sUniteDeMesure = "Unité de mesure";
            sUniteDeReferenceDeSonType = "Unité de référence de son type";
            sUnitesDeMesure = "Unités de mesure";
            sUsagers = "Usagers";
            sUtiliseeLe = "Utilisée le";
            sValeurRecue = "Valeur reçue";
            sValeurRetournee = "Valeur retournée";
            sVehicule = "Article";
            sVolume = "Volume";
            sVotreNiveauDaccesModif = "Votre niveau d’accès ne permet pas la modification.";

            // Fréquence (« Aux 3 mois ») et rappel (« 2 semaine(s) avant ») lus des colonnes de l'entretien ou du modèle d'entretien.
            sFrequenceResult_TAM = ReqFrequence("svFreqUseDate", "svFreqNB", "svFreqType", "Aux ", "");
            sFrequenceResultGeneral_TAM = ReqFrequence("entmFreqUseDate", "entmFreqNB", "entmFreqType", "Aux ", "");
            sRappAvantDuFreqSVResultGeneral_TAM = ReqFrequence("svRappAvantDuUseDate", "svRappAvantDuFreqNB", "svRappAvantDuFreqType", "", " avant");
            sRappAvantDuFreqENTResultGeneral_TAM = ReqFrequence("entmRappAvantDuUseDate", "entmRappAvantDuFreqNB", "entmRappAvantDuFreqType", "", " avant");
        }

        // Types de fréquence : 1 jours, 2 semaines, 3 mois, 4 années ; sans date (UseDate <> 1) : N/A.
        private static string ReqFrequence(string champUseDate, string champNB, string champType, string avant, string apres)
        {
            return "(CASE WHEN " + champUseDate + " = 1 THEN '" + avant + "' || " + champNB + " || ' ' || (CASE " + champType
                + " WHEN 1 THEN 'jour(s)' WHEN 2 THEN 'semaine(s)' WHEN 3 THEN 'mois' WHEN 4 THEN 'an(s)' ELSE '' END) || '" + apres
                + "' ELSE '" + sNA + "' END)";
        }
    }
}
