namespace LORLANIX.WinRecs { public class cFileCreates : System.Collections.Generic.List<cFileCreate> {} public class cBatchFileMessages {} }
