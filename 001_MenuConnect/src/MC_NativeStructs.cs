using System.Runtime.InteropServices;

// Native records of the eikon oven menu file (.cbr) and menu key.

public struct _MC_CONFIGURATION { }
public struct _MC_CONFIGURATION_V1 { }
public struct _MC_CONFIGURATION_V2 { }
public struct _MC_RECIPE { }
public struct _MC_ASI_RECIPE { }
public struct _MC_CATEGORY { }
public struct tagCBRHEADERINFO { }
public struct tagPARAHEADER { }
