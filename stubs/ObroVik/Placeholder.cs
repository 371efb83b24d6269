// Stand-in for the ObroVik framework core that loads the add-in into Word (ObroVik.MSO). Filled in as 002 needs it.
