// Stand-in for the library's row classes: one class per table, one property per column (ASSBarcode for the column assBarcode),
// the columns themselves as static ChampsDBase fields (TAM_Assets.assNoSeq.K()), the CHMP/NomTable constants the imports use.
using System;

namespace ZalteLinCommon
{
    public class Alertes : EnregDBase<Alertes>
    {
        public static readonly ChampsDBase alNoSeq = Cle("alNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase alTypeAlerte = Ch("alTypeAlerte", "VARCHAR(20)", Traduction.sTypeDeRappel);
        public static readonly ChampsDBase alNoAssets = Ch("alNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase alNoConducteur = Ch("alNoConducteur", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase alNoPieces = Ch("alNoPieces", "INT", Traduction.sPiece);
        public static readonly ChampsDBase alNoNotes = Ch("alNoNotes", "INT", Traduction.sNote);
        public static readonly ChampsDBase alProvNoSeq = Ch("alProvNoSeq", "INT", Traduction.sProvenance);
        public static readonly ChampsDBase alDateRef = Ch("alDateRef", "DATE", Traduction.sDate);
        public static readonly ChampsDBase alDateCree = Ch("alDateCree", "TIMESTAMP", Traduction.sCreeeLe);
        public static readonly ChampsDBase alNbreJourRappel = Ch("alNbreJourRappel", "INT", "Nombre de jours avant le rappel");
        public static readonly ChampsDBase alComments = Ch("alComments", "VARCHAR(1000)", Traduction.sCommentaires);

        public string ALTypeAlerte { get; set; }
        public int ALNoAssets { get; set; }
        public int ALNoConducteur { get; set; }
        public int ALNoPieces { get; set; }
        public int ALNoNotes { get; set; }
        public int ALProvNoSeq { get; set; }
        public DateTime? ALDateRef { get; set; }
        public DateTime? ALDateCree { get; set; }
        public int ALNbreJourRappel { get; set; }
        public string ALComments { get; set; }

        public Alertes() { }
        public Alertes(int noSeq) : base(noSeq) { }
    }

    public class BonsReception : EnregDBase<BonsReception>
    {
        public static readonly ChampsDBase brNoSeq = Cle("brNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase brNoOrders = Ch("brNoOrders", "INT", Traduction.sCommande);
        public static readonly ChampsDBase brDate = Ch("brDate", "DATE", Traduction.sDate);
        public static readonly ChampsDBase brReference = Ch("brReference", "VARCHAR(100)", Traduction.sReference);
        public static readonly ChampsDBase brNote = Ch("brNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase brUDFSimple1 = Ch("brUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase brUDFSimple2 = Ch("brUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase brUDFSimple3 = Ch("brUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase brUDFSimple4 = Ch("brUDFSimple4", "VARCHAR(100)", "Champ 4");

        public int BRNoOrders { get; set; }
        public DateTime? BRDate { get; set; }
        public string BRReference { get; set; }
        public string BRNote { get; set; }
        public string BRUDFSimple1 { get; set; }
        public string BRUDFSimple2 { get; set; }
        public string BRUDFSimple3 { get; set; }
        public string BRUDFSimple4 { get; set; }

        public BonsReception() { }
        public BonsReception(int noSeq) : base(noSeq) { }
    }

    public class BonsRetour : EnregDBase<BonsRetour>
    {
        public static readonly ChampsDBase bretNoSeq = Cle("bretNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase bretNoOrders = Ch("bretNoOrders", "INT", Traduction.sCommande);
        public static readonly ChampsDBase bretDate = Ch("bretDate", "DATE", Traduction.sDate);
        public static readonly ChampsDBase bretReference = Ch("bretReference", "VARCHAR(100)", Traduction.sReference);
        public static readonly ChampsDBase bretNote = Ch("bretNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase bretUDFSimple1 = Ch("bretUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase bretUDFSimple2 = Ch("bretUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase bretUDFSimple3 = Ch("bretUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase bretUDFSimple4 = Ch("bretUDFSimple4", "VARCHAR(100)", "Champ 4");

        public int BRETNoOrders { get; set; }
        public DateTime? BRETDate { get; set; }
        public string BRETReference { get; set; }
        public string BRETNote { get; set; }
        public string BRETUDFSimple1 { get; set; }
        public string BRETUDFSimple2 { get; set; }
        public string BRETUDFSimple3 { get; set; }
        public string BRETUDFSimple4 { get; set; }

        public BonsRetour() { }
        public BonsRetour(int noSeq) : base(noSeq) { }
    }

    public class Conducteurs : EnregDBase<Conducteurs>
    {
        public static readonly ChampsDBase coNoSeq = Cle("coNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase coBarcode = Ch("coBarcode", "VARCHAR(50)", Traduction.sCodeABarre);
        public static readonly ChampsDBase coNumero = Ch("coNumero", "VARCHAR(50)", "Numéro d’employé");
        public static readonly ChampsDBase coNom = Ch("coNom", "VARCHAR(100)", Traduction.sNomDeFamille);
        public static readonly ChampsDBase coPrenom = Ch("coPrenom", "VARCHAR(100)", Traduction.sPrenom);
        public static readonly ChampsDBase coAdresse = Ch("coAdresse", "VARCHAR(200)", "Adresse");
        public static readonly ChampsDBase coVille = Ch("coVille", "VARCHAR(100)", "Ville");
        public static readonly ChampsDBase coEtatProvince = Ch("coEtatProvince", "VARCHAR(100)", "État / Province");
        public static readonly ChampsDBase coPays = Ch("coPays", "VARCHAR(100)", "Pays");
        public static readonly ChampsDBase coCodePostal = Ch("coCodePostal", "VARCHAR(20)", "Code postal");
        public static readonly ChampsDBase coTel1 = Ch("coTel1", "VARCHAR(50)", Traduction.sTelephone1);
        public static readonly ChampsDBase coDescrTel1 = Ch("coDescrTel1", "VARCHAR(50)", Traduction.sDescrTel1);
        public static readonly ChampsDBase coTel2 = Ch("coTel2", "VARCHAR(50)", Traduction.sTelephone2);
        public static readonly ChampsDBase coDescrTel2 = Ch("coDescrTel2", "VARCHAR(50)", Traduction.sDescrTel2);
        public static readonly ChampsDBase coEmail = Ch("coEmail", "VARCHAR(150)", "Courriel");
        public static readonly ChampsDBase coDateNaissance = Ch("coDateNaissance", "DATE", "Date de naissance");
        public static readonly ChampsDBase coDateEmbauche = Ch("coDateEmbauche", "DATE", "Date d’embauche");
        public static readonly ChampsDBase coCertification = Ch("coCertification", "VARCHAR(200)", "Certification");
        public static readonly ChampsDBase coInfoContactUrgence = Ch("coInfoContactUrgence", "VARCHAR(500)", "Contact en cas d’urgence");
        public static readonly ChampsDBase coNoSF_Departement = Ch("coNoSF_Departement", "INT", Traduction.sDepartement);
        public static readonly ChampsDBase coNoSF_Poste = Ch("coNoSF_Poste", "INT", Traduction.sPoste);
        public static readonly ChampsDBase coSalCoutant = Ch("coSalCoutant", "NUMERIC(18,4)", Traduction.sCout);
        public static readonly ChampsDBase coInactif = Ch("coInactif", "INT", "Inactif");
        public static readonly ChampsDBase coCreatedWith = Ch("coCreatedWith", "VARCHAR(50)", "Créé avec");
        public static readonly ChampsDBase coNote = Ch("coNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase coPhoto = Ch("coPhoto", "VARCHAR(260)", Traduction.sPhoto);
        public static readonly ChampsDBase coFichierPhoto = Ch("coFichierPhoto", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase coFichierPhotoThumbnail = Ch("coFichierPhotoThumbnail", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase coUDF1_DateExpire = Ch("coUDF1_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF1_Note = Ch("coUDF1_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF1_Ref = Ch("coUDF1_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF2_DateExpire = Ch("coUDF2_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF2_Note = Ch("coUDF2_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF2_Ref = Ch("coUDF2_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF3_DateExpire = Ch("coUDF3_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF3_Note = Ch("coUDF3_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF3_Ref = Ch("coUDF3_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF4_DateExpire = Ch("coUDF4_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF4_Note = Ch("coUDF4_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF4_Ref = Ch("coUDF4_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF5_DateExpire = Ch("coUDF5_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF5_Note = Ch("coUDF5_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF5_Ref = Ch("coUDF5_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF6_DateExpire = Ch("coUDF6_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF6_Note = Ch("coUDF6_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF6_Ref = Ch("coUDF6_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF7_DateExpire = Ch("coUDF7_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF7_Note = Ch("coUDF7_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF7_Ref = Ch("coUDF7_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDF8_DateExpire = Ch("coUDF8_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sExpiration);
        public static readonly ChampsDBase coUDF8_Note = Ch("coUDF8_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sNote);
        public static readonly ChampsDBase coUDF8_Ref = Ch("coUDF8_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sReference);
        public static readonly ChampsDBase coUDFSimple1 = Ch("coUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase coUDFSimple2 = Ch("coUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase coUDFSimple3 = Ch("coUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase coUDFSimple4 = Ch("coUDFSimple4", "VARCHAR(100)", "Champ 4");
        public static readonly ChampsDBase coUDFSimple5 = Ch("coUDFSimple5", "VARCHAR(100)", "Champ 5");
        public static readonly ChampsDBase coUDFSimple6 = Ch("coUDFSimple6", "VARCHAR(100)", "Champ 6");
        public static readonly ChampsDBase coUDFSimple7 = Ch("coUDFSimple7", "VARCHAR(100)", "Champ 7");
        public static readonly ChampsDBase coUDFSimple8 = Ch("coUDFSimple8", "VARCHAR(100)", "Champ 8");

        public const string NomTableConducteurs = "Conducteurs";
        public const string CHMPcoAdresse = "coAdresse";
        public const string CHMPcoBarcode = "coBarcode";
        public const string CHMPcoCertification = "coCertification";
        public const string CHMPcoCodePostal = "coCodePostal";
        public const string CHMPcoDateEmbauche = "coDateEmbauche";
        public const string CHMPcoDateNaissance = "coDateNaissance";
        public const string CHMPcoDescrTel1 = "coDescrTel1";
        public const string CHMPcoDescrTel2 = "coDescrTel2";
        public const string CHMPcoEmail = "coEmail";
        public const string CHMPcoEtatProvince = "coEtatProvince";
        public const string CHMPcoInactif = "coInactif";
        public const string CHMPcoInfoContactUrgence = "coInfoContactUrgence";
        public const string CHMPcoNoSF_Departement = "coNoSF_Departement";
        public const string CHMPcoNoSF_Poste = "coNoSF_Poste";
        public const string CHMPcoNoSeq = "coNoSeq";
        public const string CHMPcoNom = "coNom";
        public const string CHMPcoNote = "coNote";
        public const string CHMPcoPays = "coPays";
        public const string CHMPcoPhoto = "coPhoto";
        public const string CHMPcoPrenom = "coPrenom";
        public const string CHMPcoSalCoutant = "coSalCoutant";
        public const string CHMPcoTel1 = "coTel1";
        public const string CHMPcoTel2 = "coTel2";
        public const string CHMPcoUDFSimple1 = "coUDFSimple1";
        public const string CHMPcoUDFSimple2 = "coUDFSimple2";
        public const string CHMPcoUDFSimple3 = "coUDFSimple3";
        public const string CHMPcoUDFSimple4 = "coUDFSimple4";
        public const string CHMPcoUDFSimple5 = "coUDFSimple5";
        public const string CHMPcoUDFSimple6 = "coUDFSimple6";
        public const string CHMPcoUDFSimple7 = "coUDFSimple7";
        public const string CHMPcoUDFSimple8 = "coUDFSimple8";
        public const string CHMPcoVille = "coVille";

        public string COBarcode { get; set; }
        public string CONumero { get; set; }
        public string CONom { get; set; }
        public string COPrenom { get; set; }
        public string COAdresse { get; set; }
        public string COVille { get; set; }
        public string COEtatProvince { get; set; }
        public string COPays { get; set; }
        public string COCodePostal { get; set; }
        public string COTel1 { get; set; }
        public string CODescrTel1 { get; set; }
        public string COTel2 { get; set; }
        public string CODescrTel2 { get; set; }
        public string COEmail { get; set; }
        public DateTime? CODateNaissance { get; set; }
        public DateTime? CODateEmbauche { get; set; }
        public string COCertification { get; set; }
        public string COInfoContactUrgence { get; set; }
        public int CONoSF_Departement { get; set; }
        public int CONoSF_Poste { get; set; }
        public decimal COSalCoutant { get; set; }
        public int COInactif { get; set; }
        public string COCreatedWith { get; set; }
        public string CONote { get; set; }
        public string COPhoto { get; set; }
        public byte[] COFichierPhoto { get; set; }
        public byte[] COFichierPhotoThumbnail { get; set; }
        public DateTime? COUDF1_DateExpire { get; set; }
        public string COUDF1_Note { get; set; }
        public string COUDF1_Ref { get; set; }
        public DateTime? COUDF2_DateExpire { get; set; }
        public string COUDF2_Note { get; set; }
        public string COUDF2_Ref { get; set; }
        public DateTime? COUDF3_DateExpire { get; set; }
        public string COUDF3_Note { get; set; }
        public string COUDF3_Ref { get; set; }
        public DateTime? COUDF4_DateExpire { get; set; }
        public string COUDF4_Note { get; set; }
        public string COUDF4_Ref { get; set; }
        public DateTime? COUDF5_DateExpire { get; set; }
        public string COUDF5_Note { get; set; }
        public string COUDF5_Ref { get; set; }
        public DateTime? COUDF6_DateExpire { get; set; }
        public string COUDF6_Note { get; set; }
        public string COUDF6_Ref { get; set; }
        public DateTime? COUDF7_DateExpire { get; set; }
        public string COUDF7_Note { get; set; }
        public string COUDF7_Ref { get; set; }
        public DateTime? COUDF8_DateExpire { get; set; }
        public string COUDF8_Note { get; set; }
        public string COUDF8_Ref { get; set; }
        public string COUDFSimple1 { get; set; }
        public string COUDFSimple2 { get; set; }
        public string COUDFSimple3 { get; set; }
        public string COUDFSimple4 { get; set; }
        public string COUDFSimple5 { get; set; }
        public string COUDFSimple6 { get; set; }
        public string COUDFSimple7 { get; set; }
        public string COUDFSimple8 { get; set; }

        public Conducteurs() { }
        public Conducteurs(int noSeq) : base(noSeq) { }
    }

    // La rangée d'un conducteur (table Conducteurs).
    public class Conducteur : Conducteurs
    {
        public Conducteur() { }
        public Conducteur(int noSeq) : base(noSeq) { }
    }

    public class DetailBonsReception : EnregDBase<DetailBonsReception>
    {
        public static readonly ChampsDBase dbrNoSeq = Cle("dbrNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase dbrNoBonsReception = Ch("dbrNoBonsReception", "INT", Traduction.sBonDeReception);
        public static readonly ChampsDBase dbrNoItemsOrder = Ch("dbrNoItemsOrder", "INT", Traduction.sItem);
        public static readonly ChampsDBase dbrQte = Ch("dbrQte", "NUMERIC(18,4)", Traduction.sQteRecue);

        public int DBRNoBonsReception { get; set; }
        public int DBRNoItemsOrder { get; set; }
        public decimal DBRQte { get; set; }

        public DetailBonsReception() { }
        public DetailBonsReception(int noSeq) : base(noSeq) { }
    }

    public class DetailBonsRetour : EnregDBase<DetailBonsRetour>
    {
        public static readonly ChampsDBase dbretNoSeq = Cle("dbretNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase dbretNoBonsRetour = Ch("dbretNoBonsRetour", "INT", Traduction.sBonDeRetour);
        public static readonly ChampsDBase dbretNoItemsOrder = Ch("dbretNoItemsOrder", "INT", Traduction.sItem);
        public static readonly ChampsDBase dbretQte = Ch("dbretQte", "NUMERIC(18,4)", Traduction.sQte);

        public int DBRETNoBonsRetour { get; set; }
        public int DBRETNoItemsOrder { get; set; }
        public decimal DBRETQte { get; set; }

        public DetailBonsRetour() { }
        public DetailBonsRetour(int noSeq) : base(noSeq) { }
    }

    public class FichiersConducteurs : EnregDBase<FichiersConducteurs>
    {
        public static readonly ChampsDBase fcNoSeq = Cle("fcNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase fcNoConducteurs = Ch("fcNoConducteurs", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase fcID = Ch("fcID", "VARCHAR(50)", "ID");
        public static readonly ChampsDBase fcTitre = Ch("fcTitre", "VARCHAR(150)", "Titre");
        public static readonly ChampsDBase fcChemin = Ch("fcChemin", "VARCHAR(260)", "Fichier");
        public static readonly ChampsDBase fcNote = Ch("fcNote", "VARCHAR(1000)", Traduction.sNote);

        public const string NomTableFichiersConducteurs = "FichiersConducteurs";
        public const string CHMPfcChemin = "fcChemin";
        public const string CHMPfcID = "fcID";
        public const string CHMPfcNoConducteurs = "fcNoConducteurs";
        public const string CHMPfcNoSeq = "fcNoSeq";
        public const string CHMPfcNote = "fcNote";
        public const string CHMPfcTitre = "fcTitre";

        public int FCNoConducteurs { get; set; }
        public string FCID { get; set; }
        public string FCTitre { get; set; }
        public string FCChemin { get; set; }
        public string FCNote { get; set; }

        public FichiersConducteurs() { }
        public FichiersConducteurs(int noSeq) : base(noSeq) { }
    }

    public class FichiersOrders : EnregDBase<FichiersOrders>
    {
        public static readonly ChampsDBase forNoSeq = Cle("forNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase forNoOrders = Ch("forNoOrders", "INT", Traduction.sCommande);
        public static readonly ChampsDBase forID = Ch("forID", "VARCHAR(50)", "ID");
        public static readonly ChampsDBase forTitre = Ch("forTitre", "VARCHAR(150)", "Titre");
        public static readonly ChampsDBase forChemin = Ch("forChemin", "VARCHAR(260)", "Fichier");
        public static readonly ChampsDBase forNote = Ch("forNote", "VARCHAR(1000)", Traduction.sNote);

        public int FORNoOrders { get; set; }
        public string FORID { get; set; }
        public string FORTitre { get; set; }
        public string FORChemin { get; set; }
        public string FORNote { get; set; }

        public FichiersOrders() { }
        public FichiersOrders(int noSeq) : base(noSeq) { }
    }

    public class Fournisseurs : EnregDBase<Fournisseurs>
    {
        public static readonly ChampsDBase foNoSeq = Cle("foNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase foNom = Ch("foNom", "VARCHAR(150)", Traduction.sNom);
        public static readonly ChampsDBase foType = Ch("foType", "INT", "Catégorie");
        public static readonly ChampsDBase foAdresse1 = Ch("foAdresse1", "VARCHAR(200)", "Adresse");
        public static readonly ChampsDBase foVille = Ch("foVille", "VARCHAR(100)", "Ville");
        public static readonly ChampsDBase foProvEtat = Ch("foProvEtat", "VARCHAR(100)", "État / Province");
        public static readonly ChampsDBase foPays = Ch("foPays", "VARCHAR(100)", "Pays");
        public static readonly ChampsDBase foCodePostal = Ch("foCodePostal", "VARCHAR(20)", "Code postal");
        public static readonly ChampsDBase foTel1 = Ch("foTel1", "VARCHAR(50)", Traduction.sTelephone1);
        public static readonly ChampsDBase foDescrTel1 = Ch("foDescrTel1", "VARCHAR(50)", Traduction.sDescrTel1);
        public static readonly ChampsDBase foTel2 = Ch("foTel2", "VARCHAR(50)", Traduction.sTelephone2);
        public static readonly ChampsDBase foDescrTel2 = Ch("foDescrTel2", "VARCHAR(50)", Traduction.sDescrTel2);
        public static readonly ChampsDBase foFax = Ch("foFax", "VARCHAR(50)", "Télécopieur");
        public static readonly ChampsDBase foCourriel = Ch("foCourriel", "VARCHAR(150)", "Courriel");
        public static readonly ChampsDBase foSiteWeb = Ch("foSiteWeb", "VARCHAR(200)", "Site web");
        public static readonly ChampsDBase foContacter = Ch("foContacter", "VARCHAR(150)", "Personne à contacter");
        public static readonly ChampsDBase foNoCompte = Ch("foNoCompte", "VARCHAR(50)", "Numéro de compte");
        public static readonly ChampsDBase foInactif = Ch("foInactif", "INT", "Inactif");
        public static readonly ChampsDBase foCreatedWith = Ch("foCreatedWith", "VARCHAR(50)", "Créé avec");
        public static readonly ChampsDBase foNote = Ch("foNote", "VARCHAR(1000)", Traduction.sNote);

        public const string NomTableFournisseurs = "Fournisseurs";
        public const string CHMPfoAdresse1 = "foAdresse1";
        public const string CHMPfoCodePostal = "foCodePostal";
        public const string CHMPfoContacter = "foContacter";
        public const string CHMPfoCourriel = "foCourriel";
        public const string CHMPfoDescrTel1 = "foDescrTel1";
        public const string CHMPfoDescrTel2 = "foDescrTel2";
        public const string CHMPfoFax = "foFax";
        public const string CHMPfoNoCompte = "foNoCompte";
        public const string CHMPfoNom = "foNom";
        public const string CHMPfoNoSeq = "foNoSeq";
        public const string CHMPfoNote = "foNote";
        public const string CHMPfoPays = "foPays";
        public const string CHMPfoProvEtat = "foProvEtat";
        public const string CHMPfoSiteWeb = "foSiteWeb";
        public const string CHMPfoTel1 = "foTel1";
        public const string CHMPfoTel2 = "foTel2";
        public const string CHMPfoType = "foType";
        public const string CHMPfoVille = "foVille";

        public string FONom { get; set; }
        public int FOType { get; set; }
        public string FOAdresse1 { get; set; }
        public string FOVille { get; set; }
        public string FOProvEtat { get; set; }
        public string FOPays { get; set; }
        public string FOCodePostal { get; set; }
        public string FOTel1 { get; set; }
        public string FODescrTel1 { get; set; }
        public string FOTel2 { get; set; }
        public string FODescrTel2 { get; set; }
        public string FOFax { get; set; }
        public string FOCourriel { get; set; }
        public string FOSiteWeb { get; set; }
        public string FOContacter { get; set; }
        public string FONoCompte { get; set; }
        public int FOInactif { get; set; }
        public string FOCreatedWith { get; set; }
        public string FONote { get; set; }

        public Fournisseurs() { }
        public Fournisseurs(int noSeq) : base(noSeq) { }
    }

    public class ItemsOrder : EnregDBase<ItemsOrder>
    {
        public static readonly ChampsDBase ioNoSeq = Cle("ioNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase ioNoOrders = Ch("ioNoOrders", "INT", Traduction.sCommande);
        public static readonly ChampsDBase ioNoPieces = Ch("ioNoPieces", "INT", Traduction.sPiece);
        public static readonly ChampsDBase ioPO = Ch("ioPO", "VARCHAR(50)", Traduction.sPO);
        public static readonly ChampsDBase ioQtyOrdered = Ch("ioQtyOrdered", "NUMERIC(18,4)", "Qté commandée");
        public static readonly ChampsDBase ioQtyShipped = Ch("ioQtyShipped", "NUMERIC(18,4)", "Qté envoyée");
        public static readonly ChampsDBase ioQtyReceived = Ch("ioQtyReceived", "NUMERIC(18,4)", Traduction.sQteRecue);
        public static readonly ChampsDBase ioQtyReturned = Ch("ioQtyReturned", "NUMERIC(18,4)", "Qté retournée");
        public static readonly ChampsDBase ioUnitCost = Ch("ioUnitCost", "NUMERIC(18,4)", Traduction.sCout);
        public static readonly ChampsDBase ioTaxe1Applicable = Ch("ioTaxe1Applicable", "INT", "Taxe 1");
        public static readonly ChampsDBase ioTaxe2Applicable = Ch("ioTaxe2Applicable", "INT", "Taxe 2");
        public static readonly ChampsDBase ioExpectedDelivery = Ch("ioExpectedDelivery", "DATE", "Livraison prévue");
        public static readonly ChampsDBase ioDateReceivedInFull = Ch("ioDateReceivedInFull", "DATE", "Reçu au complet le");
        public static readonly ChampsDBase ioUDFSimple1 = Ch("ioUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase ioUDFSimple2 = Ch("ioUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase ioUDFSimple3 = Ch("ioUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase ioUDFSimple4 = Ch("ioUDFSimple4", "VARCHAR(100)", "Champ 4");

        public int IONoOrders { get; set; }
        public int IONoPieces { get; set; }
        public string IOPO { get; set; }
        public decimal IOQtyOrdered { get; set; }
        public decimal IOQtyShipped { get; set; }
        public decimal IOQtyReceived { get; set; }
        public decimal IOQtyReturned { get; set; }
        public decimal IOUnitCost { get; set; }
        public int IOTaxe1Applicable { get; set; }
        public int IOTaxe2Applicable { get; set; }
        public DateTime? IOExpectedDelivery { get; set; }
        public DateTime? IODateReceivedInFull { get; set; }
        public string IOUDFSimple1 { get; set; }
        public string IOUDFSimple2 { get; set; }
        public string IOUDFSimple3 { get; set; }
        public string IOUDFSimple4 { get; set; }

        public ItemsOrder() { }
        public ItemsOrder(int noSeq) : base(noSeq) { }
    }

    public class LogTransInventaire : EnregDBase<LogTransInventaire>
    {
        public static readonly ChampsDBase lgtiNoSeq = Cle("lgtiNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase lgtiNoPiece = Ch("lgtiNoPiece", "INT", Traduction.sPiece);
        public static readonly ChampsDBase lgtiDateTime = Ch("lgtiDateTime", "TIMESTAMP", Traduction.sDate);
        public static readonly ChampsDBase lgtiQteAjustement = Ch("lgtiQteAjustement", "NUMERIC(18,4)", Traduction.sAjustementInventaire);
        public static readonly ChampsDBase lgtiNoDetailEntretiens = Ch("lgtiNoDetailEntretiens", "INT", Traduction.sDetailDEntretien);
        public static readonly ChampsDBase lgtiNoItemsOrder = Ch("lgtiNoItemsOrder", "INT", Traduction.sItem);
        public static readonly ChampsDBase lgtiNoDetailCheckIN_OUT = Ch("lgtiNoDetailCheckIN_OUT", "INT", Traduction.sMouvement);
        public static readonly ChampsDBase lgtiNoLogTransAssets = Ch("lgtiNoLogTransAssets", "INT", Traduction.sTransactionDInventaire);
        public static readonly ChampsDBase lgtiTypeTransDetailEntretiens = Ch("lgtiTypeTransDetailEntretiens", "INT", Traduction.sTypeDeTransaction);

        public int LGTINoPiece { get; set; }
        public DateTime? LGTIDateTime { get; set; }
        public decimal LGTIQteAjustement { get; set; }
        public int LGTINoDetailEntretiens { get; set; }
        public int LGTINoItemsOrder { get; set; }
        public int LGTINoDetailCheckIN_OUT { get; set; }
        public int LGTINoLogTransAssets { get; set; }
        public int LGTITypeTransDetailEntretiens { get; set; }

        public LogTransInventaire() { }
        public LogTransInventaire(int noSeq) : base(noSeq) { }
    }

    public class Orders : EnregDBase<Orders>
    {
        public static readonly ChampsDBase orNoSeq = Cle("orNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase orNoFournisseurs = Ch("orNoFournisseurs", "INT", Traduction.sFournisseur);
        public static readonly ChampsDBase orDefaultPO = Ch("orDefaultPO", "VARCHAR(50)", Traduction.sNumeroDOrdrePO);
        public static readonly ChampsDBase orReference = Ch("orReference", "VARCHAR(100)", Traduction.sReference);
        public static readonly ChampsDBase orStatus = Ch("orStatus", "INT", Traduction.sEtat);
        public static readonly ChampsDBase orDateCreated = Ch("orDateCreated", "DATE", Traduction.sCreeeLe);
        public static readonly ChampsDBase orDateOrdered = Ch("orDateOrdered", "DATE", "Commandée le");
        public static readonly ChampsDBase orExpectedDelivery = Ch("orExpectedDelivery", "DATE", "Livraison prévue");
        public static readonly ChampsDBase orDateReceivedInFull = Ch("orDateReceivedInFull", "DATE", "Reçue au complet le");
        public static readonly ChampsDBase orNote = Ch("orNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase orUDFSimple1 = Ch("orUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase orUDFSimple2 = Ch("orUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase orUDFSimple3 = Ch("orUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase orUDFSimple4 = Ch("orUDFSimple4", "VARCHAR(100)", "Champ 4");

        public int ORNoFournisseurs { get; set; }
        public string ORDefaultPO { get; set; }
        public string ORReference { get; set; }
        public int ORStatus { get; set; }
        public DateTime? ORDateCreated { get; set; }
        public DateTime? ORDateOrdered { get; set; }
        public DateTime? ORExpectedDelivery { get; set; }
        public DateTime? ORDateReceivedInFull { get; set; }
        public string ORNote { get; set; }
        public string ORUDFSimple1 { get; set; }
        public string ORUDFSimple2 { get; set; }
        public string ORUDFSimple3 { get; set; }
        public string ORUDFSimple4 { get; set; }

        public Orders() { }
        public Orders(int noSeq) : base(noSeq) { }
    }

    public class Pieces : EnregDBase<Pieces>
    {
        public static readonly ChampsDBase piNoSeq = Cle("piNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase piNumero = Ch("piNumero", "VARCHAR(50)", Traduction.sNumeroDePiece);
        public static readonly ChampsDBase piDescription = Ch("piDescription", "VARCHAR(200)", Traduction.sDescription);
        public static readonly ChampsDBase piBarcode = Ch("piBarcode", "VARCHAR(50)", Traduction.sCodeABarre);
        public static readonly ChampsDBase piNoFournisseurs = Ch("piNoFournisseurs", "INT", Traduction.sFournisseur);
        public static readonly ChampsDBase piNoSF_Manufacturier = Ch("piNoSF_Manufacturier", "INT", Traduction.sManufacturier);
        public static readonly ChampsDBase piNoSF_LocalisationsInv = Ch("piNoSF_LocalisationsInv", "INT", Traduction.sLocalisationInv);
        public static readonly ChampsDBase piNoSF_UnitesMesure = Ch("piNoSF_UnitesMesure", "INT", Traduction.sUniteDeMesure);
        public static readonly ChampsDBase piTypePiece = Ch("piTypePiece", "INT", "Type de pièce");
        public static readonly ChampsDBase piCout = Ch("piCout", "NUMERIC(18,4)", Traduction.sCout);
        public static readonly ChampsDBase piDateMajPrix = Ch("piDateMajPrix", "DATE", "Prix mis à jour le");
        public static readonly ChampsDBase piQteEnMain = Ch("piQteEnMain", "NUMERIC(18,4)", Traduction.sQteEnInventaire);
        public static readonly ChampsDBase piQteMinDeCommande = Ch("piQteMinDeCommande", "NUMERIC(18,4)", "Qté minimale de commande");
        public static readonly ChampsDBase piQteSeuilDeCommande = Ch("piQteSeuilDeCommande", "NUMERIC(18,4)", "Seuil de commande");
        public static readonly ChampsDBase piAlerteActiveSeuilDeCommande = Ch("piAlerteActiveSeuilDeCommande", "INT", "Alerte de seuil active");
        public static readonly ChampsDBase piDontAddLGTINextTime = Ch("piDontAddLGTINextTime", "INT", "Sans transaction d’inventaire");
        public static readonly ChampsDBase piInactif = Ch("piInactif", "INT", "Inactif");
        public static readonly ChampsDBase piNote = Ch("piNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase piFichierPhoto = Ch("piFichierPhoto", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase piFichierPhotoThumbnail = Ch("piFichierPhotoThumbnail", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase piUDFSimple1 = Ch("piUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase piUDFSimple2 = Ch("piUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase piUDFSimple3 = Ch("piUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase piUDFSimple4 = Ch("piUDFSimple4", "VARCHAR(100)", "Champ 4");

        public const string NomTablePieces = "Pieces";
        public const string CHMPpiCout = "piCout";
        public const string CHMPpiDateMajPrix = "piDateMajPrix";
        public const string CHMPpiDescription = "piDescription";
        public const string CHMPpiNoFournisseurs = "piNoFournisseurs";
        public const string CHMPpiNoSF_Manufacturier = "piNoSF_Manufacturier";
        public const string CHMPpiNoSeq = "piNoSeq";
        public const string CHMPpiNote = "piNote";
        public const string CHMPpiNumero = "piNumero";
        public const string CHMPpiQteEnMain = "piQteEnMain";
        public const string CHMPpiQteMinDeCommande = "piQteMinDeCommande";
        public const string CHMPpiQteSeuilDeCommande = "piQteSeuilDeCommande";

        public string PINumero { get; set; }
        public string PIDescription { get; set; }
        public string PIBarcode { get; set; }
        public int PINoFournisseurs { get; set; }
        public int PINoSF_Manufacturier { get; set; }
        public int PINoSF_LocalisationsInv { get; set; }
        public int PINoSF_UnitesMesure { get; set; }
        public int PITypePiece { get; set; }
        public decimal PICout { get; set; }
        public DateTime? PIDateMajPrix { get; set; }
        public decimal PIQteEnMain { get; set; }
        public decimal PIQteMinDeCommande { get; set; }
        public decimal PIQteSeuilDeCommande { get; set; }
        public int PIAlerteActiveSeuilDeCommande { get; set; }
        public int PIDontAddLGTINextTime { get; set; }
        public int PIInactif { get; set; }
        public string PINote { get; set; }
        public byte[] PIFichierPhoto { get; set; }
        public byte[] PIFichierPhotoThumbnail { get; set; }
        public string PIUDFSimple1 { get; set; }
        public string PIUDFSimple2 { get; set; }
        public string PIUDFSimple3 { get; set; }
        public string PIUDFSimple4 { get; set; }

        public Pieces() { }
        public Pieces(int noSeq) : base(noSeq) { }
    }

    public class SF_CategorieFournisseur : EnregDBase<SF_CategorieFournisseur>
    {
        public static readonly ChampsDBase scfNoSeq = Cle("scfNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase scfDescription = Ch("scfDescription", "VARCHAR(150)", Traduction.sDescription);

        public const string NomTableSF_CategorieFournisseur = "SF_CategorieFournisseur";
        public const string CHMPscfDescription = "scfDescription";
        public const string CHMPscfNoSeq = "scfNoSeq";

        public string SCFDescription { get; set; }

        public SF_CategorieFournisseur() { }
        public SF_CategorieFournisseur(int noSeq) : base(noSeq) { }
    }

    public class SF_Chantiers : EnregDBase<SF_Chantiers>
    {
        public static readonly ChampsDBase schNoSeq = Cle("schNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase schBarcode = Ch("schBarcode", "VARCHAR(50)", Traduction.sCodeABarre);
        public static readonly ChampsDBase schDescription = Ch("schDescription", "VARCHAR(150)", Traduction.sChantier);
        public static readonly ChampsDBase schNoSeqParent = Ch("schNoSeqParent", "INT", "Parent");
        public static readonly ChampsDBase schInactif = Ch("schInactif", "INT", "Inactif");
        public static readonly ChampsDBase schNote = Ch("schNote", "VARCHAR(1000)", Traduction.sNote);

        public string SCHBarcode { get; set; }
        public string SCHDescription { get; set; }
        public int SCHNoSeqParent { get; set; }
        public int SCHInactif { get; set; }
        public string SCHNote { get; set; }

        public SF_Chantiers() { }
        public SF_Chantiers(int noSeq) : base(noSeq) { }
    }

    public class SF_Departement : EnregDBase<SF_Departement>
    {
        public static readonly ChampsDBase sdeNoSeq = Cle("sdeNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sdeDescription = Ch("sdeDescription", "VARCHAR(150)", Traduction.sDepartement);

        public const string NomTableSF_Departement = "SF_Departement";
        public const string CHMPsdeDescription = "sdeDescription";
        public const string CHMPsdeNoSeq = "sdeNoSeq";

        public string SDEDescription { get; set; }

        public SF_Departement() { }
        public SF_Departement(int noSeq) : base(noSeq) { }
    }

    public class SF_EtatProv : EnregDBase<SF_EtatProv>
    {
        public static readonly ChampsDBase sepNoSeq = Cle("sepNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sepDescription = Ch("sepDescription", "VARCHAR(150)", Traduction.sDescription);

        public string SEPDescription { get; set; }

        public SF_EtatProv() { }
        public SF_EtatProv(int noSeq) : base(noSeq) { }
    }

    public class SF_LocalisationsInv : EnregDBase<SF_LocalisationsInv>
    {
        public static readonly ChampsDBase sliNoSeq = Cle("sliNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sliBarcode = Ch("sliBarcode", "VARCHAR(50)", Traduction.sCodeABarre);
        public static readonly ChampsDBase sliDescription = Ch("sliDescription", "VARCHAR(150)", Traduction.sLocalisationInv);
        public static readonly ChampsDBase sliNoSeqParent = Ch("sliNoSeqParent", "INT", "Parent");
        public static readonly ChampsDBase sliNote = Ch("sliNote", "VARCHAR(1000)", Traduction.sNote);

        public string SLIBarcode { get; set; }
        public string SLIDescription { get; set; }
        public int SLINoSeqParent { get; set; }
        public string SLINote { get; set; }

        public SF_LocalisationsInv() { }
        public SF_LocalisationsInv(int noSeq) : base(noSeq) { }
    }

    public class SF_Manufacturier : EnregDBase<SF_Manufacturier>
    {
        public static readonly ChampsDBase smaNoSeq = Cle("smaNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase smaDescription = Ch("smaDescription", "VARCHAR(150)", Traduction.sManufacturier);
        public static readonly ChampsDBase smaCreatedWith = Ch("smaCreatedWith", "VARCHAR(50)", "Créé avec");

        public const string NomTableSF_Manufacturier = "SF_Manufacturier";
        public const string CHMPsmaDescription = "smaDescription";
        public const string CHMPsmaNoSeq = "smaNoSeq";

        public string SMADescription { get; set; }
        public string SMACreatedWith { get; set; }

        public SF_Manufacturier() { }
        public SF_Manufacturier(int noSeq) : base(noSeq) { }
    }

    public class SF_Poste : EnregDBase<SF_Poste>
    {
        public static readonly ChampsDBase spoNoSeq = Cle("spoNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase spoDescription = Ch("spoDescription", "VARCHAR(150)", Traduction.sPoste);
        public static readonly ChampsDBase spoIsAvailableForDriverSel = Ch("spoIsAvailableForDriverSel", "INT", "Disponible pour les conducteurs");
        public static readonly ChampsDBase spoIsAvailableForTechnicianSel = Ch("spoIsAvailableForTechnicianSel", "INT", "Disponible pour les techniciens");

        public const string NomTableSF_Poste = "SF_Poste";
        public const string CHMPspoDescription = "spoDescription";
        public const string CHMPspoNoSeq = "spoNoSeq";

        public string SPODescription { get; set; }
        public int SPOIsAvailableForDriverSel { get; set; }
        public int SPOIsAvailableForTechnicianSel { get; set; }

        public SF_Poste() { }
        public SF_Poste(int noSeq) : base(noSeq) { }
    }

    public class SF_UnitesMesure : EnregDBase<SF_UnitesMesure>
    {
        public static readonly ChampsDBase sumNoSeq = Cle("sumNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sumNomUnite = Ch("sumNomUnite", "VARCHAR(100)", Traduction.sUniteDeMesure);
        public static readonly ChampsDBase sumCodeUnite = Ch("sumCodeUnite", "VARCHAR(20)", Traduction.sUnite);
        public static readonly ChampsDBase sumTypeUnite = Ch("sumTypeUnite", "INT", Traduction.sTypeDeUniteDeMesure);
        public static readonly ChampsDBase sumFacteurConv = Ch("sumFacteurConv", "NUMERIC(18,6)", "Facteur de conversion");
        public static readonly ChampsDBase sumIsUniteRef = Ch("sumIsUniteRef", "INT", Traduction.sUniteDeReferenceDeSonType);
        public static readonly ChampsDBase sumInactif = Ch("sumInactif", "INT", "Inactif");

        public string SUMNomUnite { get; set; }
        public string SUMCodeUnite { get; set; }
        public int SUMTypeUnite { get; set; }
        public decimal SUMFacteurConv { get; set; }
        public int SUMIsUniteRef { get; set; }
        public int SUMInactif { get; set; }

        public SF_UnitesMesure() { }
        public SF_UnitesMesure(int noSeq) : base(noSeq) { }
    }

    public class TAM_AssetNotes : EnregDBase<TAM_AssetNotes>
    {
        public static readonly ChampsDBase noNoSeq = Cle("noNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase noNoAssets = Ch("noNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase noNoConducteurs = Ch("noNoConducteurs", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase noDateSoumis = Ch("noDateSoumis", "DATE", Traduction.sDate);
        public static readonly ChampsDBase noDateRappel = Ch("noDateRappel", "DATE", Traduction.sAfficherUnRappel);
        public static readonly ChampsDBase noEtat = Ch("noEtat", "INT", Traduction.sEtat);
        public static readonly ChampsDBase noEnRetard = Ch("noEnRetard", "INT", Traduction.sNoteEnRetard);
        public static readonly ChampsDBase noNote = Ch("noNote", "VARCHAR(2000)", Traduction.sNote);

        public int NONoAssets { get; set; }
        public int NONoConducteurs { get; set; }
        public DateTime? NODateSoumis { get; set; }
        public DateTime? NODateRappel { get; set; }
        public int NOEtat { get; set; }
        public int NOEnRetard { get; set; }
        public string NONote { get; set; }

        public TAM_AssetNotes() { }
        public TAM_AssetNotes(int noSeq) : base(noSeq) { }
    }

    public class TAM_AssetReservation : EnregDBase<TAM_AssetReservation>
    {
        public static readonly ChampsDBase areNoSeq = Cle("areNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase areNoAssets = Ch("areNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase areNoConducteurs = Ch("areNoConducteurs", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase areDateDebut = Ch("areDateDebut", "DATE", "Début");
        public static readonly ChampsDBase areDateFin = Ch("areDateFin", "DATE", "Fin");
        public static readonly ChampsDBase areNote = Ch("areNote", "VARCHAR(1000)", Traduction.sNote);

        public int ARENoAssets { get; set; }
        public int ARENoConducteurs { get; set; }
        public DateTime? AREDateDebut { get; set; }
        public DateTime? AREDateFin { get; set; }
        public string ARENote { get; set; }

        public TAM_AssetReservation() { }
        public TAM_AssetReservation(int noSeq) : base(noSeq) { }
    }

    public class TAM_Assets : EnregDBase<TAM_Assets>
    {
        public static readonly ChampsDBase assNoSeq = Cle("assNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase assBarcode = Ch("assBarcode", "VARCHAR(50)", Traduction.sCodeABarre);
        public static readonly ChampsDBase assDescription = Ch("assDescription", "VARCHAR(150)", Traduction.sDescription);
        public static readonly ChampsDBase assModele = Ch("assModele", "VARCHAR(100)", Traduction.sModele);
        public static readonly ChampsDBase assNoSerie = Ch("assNoSerie", "VARCHAR(100)", Traduction.sNumeroDeSerie_PAS_VIN);
        public static readonly ChampsDBase assNoSF_AssetType = Ch("assNoSF_AssetType", "INT", Traduction.sTypeDArticle);
        public static readonly ChampsDBase assNoSF_Manufacturier = Ch("assNoSF_Manufacturier", "INT", Traduction.sManufacturier);
        public static readonly ChampsDBase assNoSF_AssetStatus = Ch("assNoSF_AssetStatus", "INT", Traduction.sEtat);
        public static readonly ChampsDBase assNoSF_AssetCondition = Ch("assNoSF_AssetCondition", "INT", Traduction.sCondition);
        public static readonly ChampsDBase assNoSF_AssetLoanAgr = Ch("assNoSF_AssetLoanAgr", "INT", Traduction.sAccordDePret);
        public static readonly ChampsDBase assNoSF_LocalisationsInv = Ch("assNoSF_LocalisationsInv", "INT", Traduction.sLocalisationInv);
        public static readonly ChampsDBase assNoSF_Chantiers = Ch("assNoSF_Chantiers", "INT", Traduction.sChantier);
        public static readonly ChampsDBase assNoGroupeArticles = Ch("assNoGroupeArticles", "INT", Traduction.sGroupeDArticles);
        public static readonly ChampsDBase assNoFournisseurs = Ch("assNoFournisseurs", "INT", Traduction.sFournisseur);
        public static readonly ChampsDBase smaID = Ch("smaID", "INT", Traduction.sManufacturier);
        public static readonly ChampsDBase assCheckedOutTo = Ch("assCheckedOutTo", "INT", Traduction.sPersonneEnPossession);
        public static readonly ChampsDBase assDueReturnDate = Ch("assDueReturnDate", "DATE", Traduction.sRetourPrevuLe);
        public static readonly ChampsDBase assQteTotale = Ch("assQteTotale", "INT", "Qté totale");
        public static readonly ChampsDBase assQteSorti = Ch("assQteSorti", "INT", "Qté sortie");
        public static readonly ChampsDBase assEtatEntretien = Ch("assEtatEntretien", "INT", Traduction.sEtat);
        public static readonly ChampsDBase assInactif = Ch("assInactif", "INT", "Inactif");
        public static readonly ChampsDBase assPurchDate = Ch("assPurchDate", "DATE", "Date d’achat");
        public static readonly ChampsDBase assPurchPrice = Ch("assPurchPrice", "NUMERIC(18,4)", "Prix d’achat");
        public static readonly ChampsDBase assPurchReference = Ch("assPurchReference", "VARCHAR(100)", "Référence d’achat");
        public static readonly ChampsDBase assFraisLocationJOUR = Ch("assFraisLocationJOUR", "NUMERIC(18,4)", "Frais de location (jour)");
        public static readonly ChampsDBase assFraisLocationSEM = Ch("assFraisLocationSEM", "NUMERIC(18,4)", "Frais de location (semaine)");
        public static readonly ChampsDBase assFraisLocationMOIS = Ch("assFraisLocationMOIS", "NUMERIC(18,4)", "Frais de location (mois)");
        public static readonly ChampsDBase assNote = Ch("assNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase assPhoto = Ch("assPhoto", "VARCHAR(260)", Traduction.sPhoto);
        public static readonly ChampsDBase assFichierPhoto = Ch("assFichierPhoto", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase assFichierPhotoThumbnail = Ch("assFichierPhotoThumbnail", "BLOB", Traduction.sPhoto);
        public static readonly ChampsDBase assUDF1_DateExpire = Ch("assUDF1_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF1_Note = Ch("assUDF1_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF1_Ref = Ch("assUDF1_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 1 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF2_DateExpire = Ch("assUDF2_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF2_Note = Ch("assUDF2_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF2_Ref = Ch("assUDF2_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 2 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF3_DateExpire = Ch("assUDF3_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF3_Note = Ch("assUDF3_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF3_Ref = Ch("assUDF3_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 3 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF4_DateExpire = Ch("assUDF4_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF4_Note = Ch("assUDF4_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF4_Ref = Ch("assUDF4_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 4 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF5_DateExpire = Ch("assUDF5_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF5_Note = Ch("assUDF5_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF5_Ref = Ch("assUDF5_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 5 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF6_DateExpire = Ch("assUDF6_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF6_Note = Ch("assUDF6_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF6_Ref = Ch("assUDF6_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 6 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF7_DateExpire = Ch("assUDF7_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF7_Note = Ch("assUDF7_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF7_Ref = Ch("assUDF7_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 7 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDF8_DateExpire = Ch("assUDF8_DateExpire", "DATE", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sExpiration);
        public static readonly ChampsDBase assUDF8_Note = Ch("assUDF8_Note", "VARCHAR(500)", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sNote);
        public static readonly ChampsDBase assUDF8_Ref = Ch("assUDF8_Ref", "VARCHAR(100)", Traduction.sChampDefiniParUsager + " 8 : " + Traduction.sReference);
        public static readonly ChampsDBase assUDFSimple1 = Ch("assUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase assUDFSimple2 = Ch("assUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase assUDFSimple3 = Ch("assUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase assUDFSimple4 = Ch("assUDFSimple4", "VARCHAR(100)", "Champ 4");
        public static readonly ChampsDBase assUDFSimple5 = Ch("assUDFSimple5", "VARCHAR(100)", "Champ 5");
        public static readonly ChampsDBase assUDFSimple6 = Ch("assUDFSimple6", "VARCHAR(100)", "Champ 6");
        public static readonly ChampsDBase assUDFSimple7 = Ch("assUDFSimple7", "VARCHAR(100)", "Champ 7");
        public static readonly ChampsDBase assUDFSimple8 = Ch("assUDFSimple8", "VARCHAR(100)", "Champ 8");

        public string ASSBarcode { get; set; }
        public string ASSDescription { get; set; }
        public string ASSModele { get; set; }
        public string ASSNoSerie { get; set; }
        public int ASSNoSF_AssetType { get; set; }
        public int ASSNoSF_Manufacturier { get; set; }
        public int ASSNoSF_AssetStatus { get; set; }
        public int ASSNoSF_AssetCondition { get; set; }
        public int ASSNoSF_AssetLoanAgr { get; set; }
        public int ASSNoSF_LocalisationsInv { get; set; }
        public int ASSNoSF_Chantiers { get; set; }
        public int ASSNoGroupeArticles { get; set; }
        public int ASSNoFournisseurs { get; set; }
        public int SMAID { get; set; }
        public int ASSCheckedOutTo { get; set; }
        public DateTime? ASSDueReturnDate { get; set; }
        public int ASSQteTotale { get; set; }
        public int ASSQteSorti { get; set; }
        public int ASSEtatEntretien { get; set; }
        public int ASSInactif { get; set; }
        public DateTime? ASSPurchDate { get; set; }
        public decimal ASSPurchPrice { get; set; }
        public string ASSPurchReference { get; set; }
        public decimal ASSFraisLocationJOUR { get; set; }
        public decimal ASSFraisLocationSEM { get; set; }
        public decimal ASSFraisLocationMOIS { get; set; }
        public string ASSNote { get; set; }
        public string ASSPhoto { get; set; }
        public byte[] ASSFichierPhoto { get; set; }
        public byte[] ASSFichierPhotoThumbnail { get; set; }
        public DateTime? ASSUDF1_DateExpire { get; set; }
        public string ASSUDF1_Note { get; set; }
        public string ASSUDF1_Ref { get; set; }
        public DateTime? ASSUDF2_DateExpire { get; set; }
        public string ASSUDF2_Note { get; set; }
        public string ASSUDF2_Ref { get; set; }
        public DateTime? ASSUDF3_DateExpire { get; set; }
        public string ASSUDF3_Note { get; set; }
        public string ASSUDF3_Ref { get; set; }
        public DateTime? ASSUDF4_DateExpire { get; set; }
        public string ASSUDF4_Note { get; set; }
        public string ASSUDF4_Ref { get; set; }
        public DateTime? ASSUDF5_DateExpire { get; set; }
        public string ASSUDF5_Note { get; set; }
        public string ASSUDF5_Ref { get; set; }
        public DateTime? ASSUDF6_DateExpire { get; set; }
        public string ASSUDF6_Note { get; set; }
        public string ASSUDF6_Ref { get; set; }
        public DateTime? ASSUDF7_DateExpire { get; set; }
        public string ASSUDF7_Note { get; set; }
        public string ASSUDF7_Ref { get; set; }
        public DateTime? ASSUDF8_DateExpire { get; set; }
        public string ASSUDF8_Note { get; set; }
        public string ASSUDF8_Ref { get; set; }
        public string ASSUDFSimple1 { get; set; }
        public string ASSUDFSimple2 { get; set; }
        public string ASSUDFSimple3 { get; set; }
        public string ASSUDFSimple4 { get; set; }
        public string ASSUDFSimple5 { get; set; }
        public string ASSUDFSimple6 { get; set; }
        public string ASSUDFSimple7 { get; set; }
        public string ASSUDFSimple8 { get; set; }

        public TAM_Assets() { }
        public TAM_Assets(int noSeq) : base(noSeq) { }
    }

    public class TAM_DestEmailRappels : EnregDBase<TAM_DestEmailRappels>
    {
        public static readonly ChampsDBase derNoSeq = Cle("derNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase derEmail = Ch("derEmail", "VARCHAR(150)", "Courriel");
        public static readonly ChampsDBase derFreqNB = Ch("derFreqNB", "INT", Traduction.sFrequenceDEntretien);
        public static readonly ChampsDBase derFreqType = Ch("derFreqType", "INT", "Type de fréquence");
        public static readonly ChampsDBase derJourSem = Ch("derJourSem", "INT", "Jour de la semaine");
        public static readonly ChampsDBase derJourMois = Ch("derJourMois", "INT", "Jour du mois");
        public static readonly ChampsDBase derMois = Ch("derMois", "INT", Traduction.sMois);
        public static readonly ChampsDBase derDateDerniereMAJ = Ch("derDateDerniereMAJ", "DATE", "Dernier envoi", "'2000-01-01'");

        public string DEREmail { get; set; }
        public int DERFreqNB { get; set; }
        public int DERFreqType { get; set; }
        public int DERJourSem { get; set; }
        public int DERJourMois { get; set; }
        public int DERMois { get; set; }
        public DateTime? DERDateDerniereMAJ { get; set; }

        public TAM_DestEmailRappels() { }
        public TAM_DestEmailRappels(int noSeq) : base(noSeq) { }
    }

    public class TAM_DetailCheckIN_OUT : EnregDBase<TAM_DetailCheckIN_OUT>
    {
        public static readonly ChampsDBase dcioNoSeq = Cle("dcioNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase dcioNoLogTransAssets = Ch("dcioNoLogTransAssets", "INT", Traduction.sTransactionDInventaire);
        public static readonly ChampsDBase dcioNoAssets = Ch("dcioNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase dcioNoPieces = Ch("dcioNoPieces", "INT", Traduction.sPiece);
        public static readonly ChampsDBase dcioNoConducteurs = Ch("dcioNoConducteurs", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase dcioNoSF_Chantiers = Ch("dcioNoSF_Chantiers", "INT", Traduction.sChantier);
        public static readonly ChampsDBase dcioQte = Ch("dcioQte", "NUMERIC(18,4)", Traduction.sQte);

        public int DCIONoLogTransAssets { get; set; }
        public int DCIONoAssets { get; set; }
        public int DCIONoPieces { get; set; }
        public int DCIONoConducteurs { get; set; }
        public int DCIONoSF_Chantiers { get; set; }
        public decimal DCIOQte { get; set; }

        public TAM_DetailCheckIN_OUT() { }
        public TAM_DetailCheckIN_OUT(int noSeq) : base(noSeq) { }
    }

    public class TAM_DetailEntretiens : EnregDBase<TAM_DetailEntretiens>
    {
        public static readonly ChampsDBase deNoSeq = Cle("deNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase deNoEntretien = Ch("deNoEntretien", "INT", Traduction.sEntretien);
        public static readonly ChampsDBase deTypeFrais = Ch("deTypeFrais", "INT", Traduction.sTypeDeDepense);
        public static readonly ChampsDBase deNoPiece = Ch("deNoPiece", "INT", Traduction.sPiece);
        public static readonly ChampsDBase deNoTechnicien = Ch("deNoTechnicien", "INT", Traduction.sTechnicien);
        public static readonly ChampsDBase deDescrAutres = Ch("deDescrAutres", "VARCHAR(200)", Traduction.sDescrDepense);
        public static readonly ChampsDBase deReference = Ch("deReference", "VARCHAR(100)", Traduction.sReference);
        public static readonly ChampsDBase deQte = Ch("deQte", "NUMERIC(18,4)", Traduction.sQte);
        public static readonly ChampsDBase deCoutUn = Ch("deCoutUn", "NUMERIC(18,4)", Traduction.sCout);
        public static readonly ChampsDBase dePieceGarantie = Ch("dePieceGarantie", "INT", Traduction.sGarantie);
        public static readonly ChampsDBase deRefGarantie = Ch("deRefGarantie", "VARCHAR(100)", Traduction.sGarantie);
        public static readonly ChampsDBase deDateExpirationGarantie = Ch("deDateExpirationGarantie", "DATE", Traduction.sExpirationGarantie);
        public static readonly ChampsDBase deLieAUnProgEnt = Ch("deLieAUnProgEnt", "INT", Traduction.sProgrammeDEntretien);
        public static readonly ChampsDBase deLieAUnEntretien = Ch("deLieAUnEntretien", "INT", Traduction.sEntretien);
        public static readonly ChampsDBase deNote = Ch("deNote", "VARCHAR(1000)", Traduction.sNote);

        public int DENoEntretien { get; set; }
        public int DETypeFrais { get; set; }
        public int DENoPiece { get; set; }
        public int DENoTechnicien { get; set; }
        public string DEDescrAutres { get; set; }
        public string DEReference { get; set; }
        public decimal DEQte { get; set; }
        public decimal DECoutUn { get; set; }
        public int DEPieceGarantie { get; set; }
        public string DERefGarantie { get; set; }
        public DateTime? DEDateExpirationGarantie { get; set; }
        public int DELieAUnProgEnt { get; set; }
        public int DELieAUnEntretien { get; set; }
        public string DENote { get; set; }

        public TAM_DetailEntretiens() { }
        public TAM_DetailEntretiens(int noSeq) : base(noSeq) { }
    }

    public class TAM_Entretiens : EnregDBase<TAM_Entretiens>
    {
        public static readonly ChampsDBase entNoSeq = Cle("entNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase entNoAssets = Ch("entNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase entDate = Ch("entDate", "DATE", Traduction.sDate);
        public static readonly ChampsDBase entDescription = Ch("entDescription", "VARCHAR(200)", Traduction.sDescription);
        public static readonly ChampsDBase entCout = Ch("entCout", "NUMERIC(18,4)", Traduction.sCoutTotal);
        public static readonly ChampsDBase entNoFacture = Ch("entNoFacture", "VARCHAR(50)", Traduction.sReference);
        public static readonly ChampsDBase entNoFournisseur = Ch("entNoFournisseur", "INT", Traduction.sEntrepriseEnCharge);
        public static readonly ChampsDBase entNoTechnicien = Ch("entNoTechnicien", "INT", Traduction.sTechnicienEnCharge);
        public static readonly ChampsDBase entNote = Ch("entNote", "VARCHAR(1000)", Traduction.sNote);
        public static readonly ChampsDBase entUDFSimple1 = Ch("entUDFSimple1", "VARCHAR(100)", "Champ 1");
        public static readonly ChampsDBase entUDFSimple2 = Ch("entUDFSimple2", "VARCHAR(100)", "Champ 2");
        public static readonly ChampsDBase entUDFSimple3 = Ch("entUDFSimple3", "VARCHAR(100)", "Champ 3");
        public static readonly ChampsDBase entUDFSimple4 = Ch("entUDFSimple4", "VARCHAR(100)", "Champ 4");

        public int ENTNoAssets { get; set; }
        public DateTime? ENTDate { get; set; }
        public string ENTDescription { get; set; }
        public decimal ENTCout { get; set; }
        public string ENTNoFacture { get; set; }
        public int ENTNoFournisseur { get; set; }
        public int ENTNoTechnicien { get; set; }
        public string ENTNote { get; set; }
        public string ENTUDFSimple1 { get; set; }
        public string ENTUDFSimple2 { get; set; }
        public string ENTUDFSimple3 { get; set; }
        public string ENTUDFSimple4 { get; set; }

        public TAM_Entretiens() { }
        public TAM_Entretiens(int noSeq) : base(noSeq) { }
    }

    public class TAM_EntretiensMaitre : EnregDBase<TAM_EntretiensMaitre>
    {
        public static readonly ChampsDBase entmNoSeq = Cle("entmNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase entmDescr = Ch("entmDescr", "VARCHAR(200)", Traduction.sDescription);
        public static readonly ChampsDBase entmFreqNB = Ch("entmFreqNB", "INT", Traduction.sFrequenceDEntretien);
        public static readonly ChampsDBase entmFreqType = Ch("entmFreqType", "INT", "Type de fréquence");
        public static readonly ChampsDBase entmFreqUseDate = Ch("entmFreqUseDate", "INT", "Fréquence par date");
        public static readonly ChampsDBase entmRappAvantDuFreqNB = Ch("entmRappAvantDuFreqNB", "INT", "Rappel avant l’échéance");
        public static readonly ChampsDBase entmRappAvantDuFreqType = Ch("entmRappAvantDuFreqType", "INT", "Type de rappel");
        public static readonly ChampsDBase entmRappAvantDuUseDate = Ch("entmRappAvantDuUseDate", "INT", "Rappel par date");

        public string ENTMDescr { get; set; }
        public int ENTMFreqNB { get; set; }
        public int ENTMFreqType { get; set; }
        public int ENTMFreqUseDate { get; set; }
        public int ENTMRappAvantDuFreqNB { get; set; }
        public int ENTMRappAvantDuFreqType { get; set; }
        public int ENTMRappAvantDuUseDate { get; set; }

        public TAM_EntretiensMaitre() { }
        public TAM_EntretiensMaitre(int noSeq) : base(noSeq) { }
    }

    public class TAM_FichiersAssets : EnregDBase<TAM_FichiersAssets>
    {
        public static readonly ChampsDBase faNoSeq = Cle("faNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase faNoAssets = Ch("faNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase faID = Ch("faID", "VARCHAR(50)", "ID");
        public static readonly ChampsDBase faTitre = Ch("faTitre", "VARCHAR(150)", "Titre");
        public static readonly ChampsDBase faChemin = Ch("faChemin", "VARCHAR(260)", "Fichier");
        public static readonly ChampsDBase faNote = Ch("faNote", "VARCHAR(1000)", Traduction.sNote);

        public int FANoAssets { get; set; }
        public string FAID { get; set; }
        public string FATitre { get; set; }
        public string FAChemin { get; set; }
        public string FANote { get; set; }

        public TAM_FichiersAssets() { }
        public TAM_FichiersAssets(int noSeq) : base(noSeq) { }
    }

    public class TAM_FichiersEntretiens : EnregDBase<TAM_FichiersEntretiens>
    {
        public static readonly ChampsDBase fentNoSeq = Cle("fentNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase fentNoEntretiens = Ch("fentNoEntretiens", "INT", Traduction.sEntretien);
        public static readonly ChampsDBase fentID = Ch("fentID", "VARCHAR(50)", "ID");
        public static readonly ChampsDBase fentTitre = Ch("fentTitre", "VARCHAR(150)", "Titre");
        public static readonly ChampsDBase fentChemin = Ch("fentChemin", "VARCHAR(260)", "Fichier");
        public static readonly ChampsDBase fentNote = Ch("fentNote", "VARCHAR(1000)", Traduction.sNote);

        public int FENTNoEntretiens { get; set; }
        public string FENTID { get; set; }
        public string FENTTitre { get; set; }
        public string FENTChemin { get; set; }
        public string FENTNote { get; set; }

        public TAM_FichiersEntretiens() { }
        public TAM_FichiersEntretiens(int noSeq) : base(noSeq) { }
    }

    public class TAM_FichiersIncidents : EnregDBase<TAM_FichiersIncidents>
    {
        public static readonly ChampsDBase fiNoSeq = Cle("fiNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase fiNoIncident = Ch("fiNoIncident", "INT", Traduction.sIncident);
        public static readonly ChampsDBase fiID = Ch("fiID", "VARCHAR(50)", "ID");
        public static readonly ChampsDBase fiTitre = Ch("fiTitre", "VARCHAR(150)", "Titre");
        public static readonly ChampsDBase fiChemin = Ch("fiChemin", "VARCHAR(260)", "Fichier");
        public static readonly ChampsDBase fiNote = Ch("fiNote", "VARCHAR(1000)", Traduction.sNote);

        public int FINoIncident { get; set; }
        public string FIID { get; set; }
        public string FITitre { get; set; }
        public string FIChemin { get; set; }
        public string FINote { get; set; }

        public TAM_FichiersIncidents() { }
        public TAM_FichiersIncidents(int noSeq) : base(noSeq) { }
    }

    public class TAM_GroupeArticles : EnregDBase<TAM_GroupeArticles>
    {
        public static readonly ChampsDBase gaNoSeq = Cle("gaNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase gaDescription = Ch("gaDescription", "VARCHAR(150)", Traduction.sGroupeDArticles);
        public static readonly ChampsDBase gaNoSeqParent = Ch("gaNoSeqParent", "INT", "Parent");
        public static readonly ChampsDBase gaNote = Ch("gaNote", "VARCHAR(1000)", Traduction.sNote);

        public string GADescription { get; set; }
        public int GANoSeqParent { get; set; }
        public string GANote { get; set; }

        public TAM_GroupeArticles() { }
        public TAM_GroupeArticles(int noSeq) : base(noSeq) { }
    }

    public class TAM_Incidents : EnregDBase<TAM_Incidents>
    {
        public static readonly ChampsDBase acNoSeq = Cle("acNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase acNoAssets = Ch("acNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase acNoConducteur = Ch("acNoConducteur", "INT", Traduction.sPersonne);
        public static readonly ChampsDBase acDate = Ch("acDate", "DATE", Traduction.sDate);
        public static readonly ChampsDBase acRef1 = Ch("acRef1", "VARCHAR(100)", Traduction.sReference);
        public static readonly ChampsDBase acNote = Ch("acNote", "VARCHAR(2000)", Traduction.sNote);

        public int ACNoAssets { get; set; }
        public int ACNoConducteur { get; set; }
        public DateTime? ACDate { get; set; }
        public string ACRef1 { get; set; }
        public string ACNote { get; set; }

        public TAM_Incidents() { }
        public TAM_Incidents(int noSeq) : base(noSeq) { }
    }

    public class TAM_ListesEntDetail : EnregDBase<TAM_ListesEntDetail>
    {
        public static readonly ChampsDBase lentdNoSeq = Cle("lentdNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase lentdNoListesEntretien = Ch("lentdNoListesEntretien", "INT", "Liste d’entretiens");
        public static readonly ChampsDBase lentdNoEntretiensMaitre = Ch("lentdNoEntretiensMaitre", "INT", Traduction.sEntretiensMaitre);

        public int LENTDNoListesEntretien { get; set; }
        public int LENTDNoEntretiensMaitre { get; set; }

        public TAM_ListesEntDetail() { }
        public TAM_ListesEntDetail(int noSeq) : base(noSeq) { }
    }

    public class TAM_ListesEntretien : EnregDBase<TAM_ListesEntretien>
    {
        public static readonly ChampsDBase lentNoSeq = Cle("lentNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase lentNom = Ch("lentNom", "VARCHAR(150)", Traduction.sNom);

        public string LENTNom { get; set; }

        public TAM_ListesEntretien() { }
        public TAM_ListesEntretien(int noSeq) : base(noSeq) { }
    }

    public class TAM_LogTransAssets : EnregDBase<TAM_LogTransAssets>
    {
        public static readonly ChampsDBase ltaNoSeq = Cle("ltaNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase ltaDateTime = Ch("ltaDateTime", "TIMESTAMP", Traduction.sDate);
        public static readonly ChampsDBase ltaTypeOfAction = Ch("ltaTypeOfAction", "INT", Traduction.sTypeDeTransaction);
        public static readonly ChampsDBase ltaNote = Ch("ltaNote", "VARCHAR(1000)", Traduction.sNote);

        // ltaTypeOfAction : 1 pour un retour (check-in : on y reprend les articles sortis d'un groupe), 2 pour une sortie (check-out).
        public enum typeOfActionLogTransAssets { Sortie_GroupeArticles = 1, Entrée_GroupeArticles = 2 }

        public DateTime? LTADateTime { get; set; }
        public typeOfActionLogTransAssets LTATypeOfAction { get; set; }
        public string LTANote { get; set; }

        public TAM_LogTransAssets() { }
        public TAM_LogTransAssets(int noSeq) : base(noSeq) { }
    }

    public class TAM_NiveauxAcces : EnregDBase<TAM_NiveauxAcces>
    {
        public static readonly ChampsDBase naNoSeq = Cle("naNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase naDescription = Ch("naDescription", "VARCHAR(100)", Traduction.sNiveauDAcces);
        public static readonly ChampsDBase naASS_Creation = NA("naASS_Creation", "Articles : création", 3);
        public static readonly ChampsDBase naASS_ONG_ConsulterArticlesInventory = NA("naASS_ONG_ConsArticlesInventory", "Articles : consulter l’inventaire", 3);
        public static readonly ChampsDBase naASS_ONG_EntretiensEffectues = NA("naASS_ONG_EntretiensEffectues", "Articles : entretiens effectués", 3);
        public static readonly ChampsDBase naASS_ONG_FichiersAttaches = NA("naASS_ONG_FichiersAttaches", "Articles : fichiers attachés", 3);
        public static readonly ChampsDBase naASS_ONG_Incidents = NA("naASS_ONG_Incidents", "Articles : incidents", 3);
        public static readonly ChampsDBase naASS_ONG_Notes = NA("naASS_ONG_Notes", "Articles : notes", 3);
        public static readonly ChampsDBase naASS_ONG_ProgrammeDEntretien = NA("naASS_ONG_ProgrammeDEntretien", "Articles : programme d’entretien", 3);
        public static readonly ChampsDBase naASS_ONG_Rappels = NA("naASS_ONG_Rappels", "Articles : rappels", 3);
        public static readonly ChampsDBase naASS_ONG_Reservations = NA("naASS_ONG_Reservations", "Articles : réservations", 3);
        public static readonly ChampsDBase na_AccesCheckIN_OUT = NA("na_AccesCheckIN_OUT", "Check in / check out", 3);
        public static readonly ChampsDBase naEMPL_Creation = NA("naEMPL_Creation", "Personnel : création", 3);
        public static readonly ChampsDBase naEMPL_ONG_FichiersAttaches = NA("naEMPL_ONG_FichiersAttaches", "Personnel : fichiers attachés", 3);
        public static readonly ChampsDBase naEMPL_ONG_Incidents = NA("naEMPL_ONG_Incidents", "Personnel : incidents", 3);
        public static readonly ChampsDBase naEMPL_ONG_Notes = NA("naEMPL_ONG_Notes", "Personnel : notes", 3);
        public static readonly ChampsDBase naCONFIG_ChampsDeSelection = NA("naCONFIG_ChampsDeSelection", "Configuration : champs de sélection", 3);
        public static readonly ChampsDBase naCONFIG_Commandes = NA("naCONFIG_Commandes", "Configuration : commandes", 3);
        public static readonly ChampsDBase naCONFIG_ConnexionBaseDeDonnees = NA("naCONFIG_ConnexionBaseDeDonnees", "Configuration : connexion à la base de données", 3);
        public static readonly ChampsDBase naCONFIG_EntretiensMaitre = NA("naCONFIG_EntretiensMaitre", "Configuration : entretiens maîtres", 3);
        public static readonly ChampsDBase naCONFIG_Fournisseurs = NA("naCONFIG_Fournisseurs", "Configuration : fournisseurs", 3);
        public static readonly ChampsDBase naCONFIG_GroupesDAssets = NA("naCONFIG_GroupesDAssets", "Configuration : groupes d’articles", 3);
        public static readonly ChampsDBase naCONFIG_InventairePieces = NA("naCONFIG_InventairePieces", "Configuration : inventaire des pièces", 3);
        public static readonly ChampsDBase naCONFIG_Langue = NA("naCONFIG_Langue", "Configuration : langue", 3);
        public static readonly ChampsDBase naCONFIG_ListesDEntretiens = NA("naCONFIG_ListesDEntretiens", "Configuration : listes d’entretiens", 3);
        public static readonly ChampsDBase naCONFIG_MiseAJour = NA("naCONFIG_MiseAJour", "Configuration : mise à jour", 3);
        public static readonly ChampsDBase naCONFIG_Parametres = NA("naCONFIG_Parametres", "Configuration : paramètres", 3);
        public static readonly ChampsDBase naRAPP_ASS = NA("naRAPP_ASS", "Rapports : articles", 3);
        public static readonly ChampsDBase naRAPP_EMPL = NA("naRAPP_EMPL", "Rapports : personnel", 3);
        public static readonly ChampsDBase naRAPP_FO = NA("naRAPP_FO", "Rapports : fournisseurs", 3);
        public static readonly ChampsDBase naSECUR_NiveauxDAcces = NA("naSECUR_NiveauxDAcces", "Sécurité : niveaux d’accès", 3);
        public static readonly ChampsDBase naSECUR_OptionsDeSecurite = NA("naSECUR_OptionsDeSecurite", "Sécurité : options de sécurité", 3);
        public static readonly ChampsDBase naSECUR_Usagers = NA("naSECUR_Usagers", "Sécurité : usagers", 3);
        public static readonly ChampsDBase naPasEdition = NA("naPasEdition", "Pas d’édition", 0);
        public static readonly ChampsDBase naPasSuppression = NA("naPasSuppression", "Pas de suppression", 0);

        public const string CHMPnaDescription = "naDescription";

        public string NADescription { get; set; }
        public int NAASS_Creation { get; set; }
        // La colonne a un nom abrégé (31 caractères au plus dans Firebird).
        public int NAASS_ONG_ConsArticlesInventory { get; set; }
        public int NAASS_ONG_ConsulterArticlesInventory { get { return NAASS_ONG_ConsArticlesInventory; } set { NAASS_ONG_ConsArticlesInventory = value; } }
        public int NAASS_ONG_EntretiensEffectues { get; set; }
        public int NAASS_ONG_FichiersAttaches { get; set; }
        public int NAASS_ONG_Incidents { get; set; }
        public int NAASS_ONG_Notes { get; set; }
        public int NAASS_ONG_ProgrammeDEntretien { get; set; }
        public int NAASS_ONG_Rappels { get; set; }
        public int NAASS_ONG_Reservations { get; set; }
        public int NA_AccesCheckIN_OUT { get; set; }
        public int NAEMPL_Creation { get; set; }
        public int NAEMPL_ONG_FichiersAttaches { get; set; }
        public int NAEMPL_ONG_Incidents { get; set; }
        public int NAEMPL_ONG_Notes { get; set; }
        public int NACONFIG_ChampsDeSelection { get; set; }
        public int NACONFIG_Commandes { get; set; }
        public int NACONFIG_ConnexionBaseDeDonnees { get; set; }
        public int NACONFIG_EntretiensMaitre { get; set; }
        public int NACONFIG_Fournisseurs { get; set; }
        public int NACONFIG_GroupesDAssets { get; set; }
        public int NACONFIG_InventairePieces { get; set; }
        public int NACONFIG_Langue { get; set; }
        public int NACONFIG_ListesDEntretiens { get; set; }
        public int NACONFIG_MiseAJour { get; set; }
        public int NACONFIG_Parametres { get; set; }
        public int NARAPP_ASS { get; set; }
        public int NARAPP_EMPL { get; set; }
        public int NARAPP_FO { get; set; }
        public int NASECUR_NiveauxDAcces { get; set; }
        public int NASECUR_OptionsDeSecurite { get; set; }
        public int NASECUR_Usagers { get; set; }
        public int NAPasEdition { get; set; }
        public int NAPasSuppression { get; set; }

        public TAM_NiveauxAcces() { }
        public TAM_NiveauxAcces(int noSeq) : base(noSeq) { }

        // Un droit d'accès; ValeurParDefautAjout est le niveau donné à l'administrateur (App.SetNiveauAccesAdmin).
        private static ChampsDBase NA(string nom, string titre, int niveauAdmin)
        {
            ChampsDBase champ = Ch(nom, "INT", titre);
            champ.ValeurParDefautAjout = niveauAdmin;
            return champ;
        }
    }

    public class TAM_SF_AssetCondition : EnregDBase<TAM_SF_AssetCondition>
    {
        public static readonly ChampsDBase sacNoSeq = Cle("sacNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sacDescription = Ch("sacDescription", "VARCHAR(150)", Traduction.sCondition);

        public string SACDescription { get; set; }

        public TAM_SF_AssetCondition() { }
        public TAM_SF_AssetCondition(int noSeq) : base(noSeq) { }
    }

    public class TAM_SF_AssetLoanAgr : EnregDBase<TAM_SF_AssetLoanAgr>
    {
        public static readonly ChampsDBase salaNoSeq = Cle("salaNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase salaDescription = Ch("salaDescription", "VARCHAR(150)", Traduction.sAccordDePret);
        public static readonly ChampsDBase salaTexte = Ch("salaTexte", "VARCHAR(4000)", Traduction.sEntenteDePret);

        public string SALADescription { get; set; }
        public string SALATexte { get; set; }

        public TAM_SF_AssetLoanAgr() { }
        public TAM_SF_AssetLoanAgr(int noSeq) : base(noSeq) { }
    }

    public class TAM_SF_AssetStatus : EnregDBase<TAM_SF_AssetStatus>
    {
        public static readonly ChampsDBase sasNoSeq = Cle("sasNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase sasDescription = Ch("sasDescription", "VARCHAR(150)", Traduction.sEtat);
        public static readonly ChampsDBase sasColor = Ch("sasColor", "VARCHAR(20)", "Couleur", "''");

        public string SASDescription { get; set; }
        public string SASColor { get; set; }

        public TAM_SF_AssetStatus() { }
        public TAM_SF_AssetStatus(int noSeq) : base(noSeq) { }
    }

    public class TAM_SF_AssetType : EnregDBase<TAM_SF_AssetType>
    {
        public static readonly ChampsDBase satNoSeq = Cle("satNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase satDescription = Ch("satDescription", "VARCHAR(150)", Traduction.sTypeDArticle);
        public static readonly ChampsDBase satNoSeqParent = Ch("satNoSeqParent", "INT", "Parent");

        public string SATDescription { get; set; }
        public int SATNoSeqParent { get; set; }

        public TAM_SF_AssetType() { }
        public TAM_SF_AssetType(int noSeq) : base(noSeq) { }
    }

    public class TAM_ServicesAssets : EnregDBase<TAM_ServicesAssets>
    {
        public static readonly ChampsDBase svNoSeq = Cle("svNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase svNoAssets = Ch("svNoAssets", "INT", Traduction.sArticle);
        public static readonly ChampsDBase svDescription = Ch("svDescription", "VARCHAR(200)", Traduction.sDescription);
        public static readonly ChampsDBase svEtatEntretien = Ch("svEtatEntretien", "INT", Traduction.sEtat);
        public static readonly ChampsDBase svFreqNB = Ch("svFreqNB", "INT", Traduction.sFrequenceDEntretien);
        public static readonly ChampsDBase svFreqType = Ch("svFreqType", "INT", "Type de fréquence");
        public static readonly ChampsDBase svFreqUseDate = Ch("svFreqUseDate", "INT", "Fréquence par date");
        public static readonly ChampsDBase svRappAvantDuFreqNB = Ch("svRappAvantDuFreqNB", "INT", "Rappel avant l’échéance");
        public static readonly ChampsDBase svRappAvantDuFreqType = Ch("svRappAvantDuFreqType", "INT", "Type de rappel");
        public static readonly ChampsDBase svRappAvantDuUseDate = Ch("svRappAvantDuUseDate", "INT", "Rappel par date");
        public static readonly ChampsDBase svLastPerformed = Ch("svLastPerformed", "DATE", Traduction.sDernierEntretienLe);
        public static readonly ChampsDBase svNextDueDate = Ch("svNextDueDate", "DATE", Traduction.sProchainEntretien);
        public static readonly ChampsDBase svNoEntretiensMaitreLie = Ch("svNoEntretiensMaitreLie", "INT", Traduction.sEntretiensMaitre);

        public int SVNoAssets { get; set; }
        public string SVDescription { get; set; }
        public int SVEtatEntretien { get; set; }
        public int SVFreqNB { get; set; }
        public int SVFreqType { get; set; }
        public int SVFreqUseDate { get; set; }
        public int SVRappAvantDuFreqNB { get; set; }
        public int SVRappAvantDuFreqType { get; set; }
        public int SVRappAvantDuUseDate { get; set; }
        public DateTime? SVLastPerformed { get; set; }
        public DateTime? SVNextDueDate { get; set; }
        public int SVNoEntretiensMaitreLie { get; set; }

        public TAM_ServicesAssets() { }
        public TAM_ServicesAssets(int noSeq) : base(noSeq) { }
    }

    public class Usagers : EnregDBase<Usagers>
    {
        public static readonly ChampsDBase usNoSeq = Cle("usNoSeq", Traduction.sNumero);
        public static readonly ChampsDBase usPrenom = Ch("usPrenom", "VARCHAR(100)", Traduction.sPrenom);
        public static readonly ChampsDBase usNom = Ch("usNom", "VARCHAR(100)", Traduction.sNomDeFamille);
        public static readonly ChampsDBase usUsername = Ch("usUsername", "VARCHAR(50)", "Nom d’usager");
        public static readonly ChampsDBase usPassword = Ch("usPassword", "VARCHAR(100)", "Mot de passe");
        public static readonly ChampsDBase usNiveauAcces_TAM = Ch("usNiveauAcces_TAM", "INT", Traduction.sNiveauDAcces);
        public static readonly ChampsDBase usIsEnabledPwdChange = Ch("usIsEnabledPwdChange", "INT", "Changement de mot de passe");
        public static readonly ChampsDBase usDaysBetweenPwdChange = Ch("usDaysBetweenPwdChange", "INT", "Jours entre les changements");
        public static readonly ChampsDBase usDateLastPwdChange = Ch("usDateLastPwdChange", "DATE", "Dernier changement", "CURRENT_DATE");

        public const string NomTableUsagers = "Usagers";
        public const string CHMPusNiveauAcces_TAM = "usNiveauAcces_TAM";
        public const string CHMPusNom = "usNom";
        public const string CHMPusNoSeq = "usNoSeq";
        public const string CHMPusPassword = "usPassword";
        public const string CHMPusPrenom = "usPrenom";
        public const string CHMPusUsername = "usUsername";

        public string USPrenom { get; set; }
        public string USNom { get; set; }
        public string USUsername { get; set; }
        public string USPassword { get; set; }
        public int USNiveauAcces_TAM { get; set; }
        public int USIsEnabledPwdChange { get; set; }
        public int USDaysBetweenPwdChange { get; set; }
        public DateTime? USDateLastPwdChange { get; set; }

        public Usagers() { }
        public Usagers(int noSeq) : base(noSeq) { }
    }
}
