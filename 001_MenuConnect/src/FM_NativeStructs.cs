using System.Runtime.InteropServices;

// Native records of the fryer menu file and product library.

public struct _FM_COBRA_PRODUCT { }
public struct _FM_COBRA_CBR_HEADER { }
