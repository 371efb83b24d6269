// Stand-in for Word's object model (Microsoft.Office.Interop.Word): Word is the host program. Filled in as 002 needs it.
