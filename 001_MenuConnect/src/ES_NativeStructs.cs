using System.Runtime.InteropServices;

// Native records of the smoothie blender menu file (.cbr) and its templates.

public struct _SMOOTHIE_APP_STRINGS { }
public struct tagES_CBRHEADERINFO { }
public struct _CONFIGURATION { }
public struct _CONFIGURATION_V0 { }
public struct _CONFIGURATION_V1 { }
public struct _CONFIGURATION_V2 { }
public struct _CONFIGURATION_V3 { }
public struct _MRUI_CONFIGURATION { }
public struct _RECIPE { }
public struct _MRUI_RECIPE { }
public struct _CATEGORY { }
public struct _MRUI_CATEGORY { }
public struct _FLAVOR { }
public struct _MRUI_FLAVOR { }
public struct _MIXIN { }
public struct _MRUI_MIXIN { }
public struct _CUPS { }
public struct _MRUI_CUPS { }
public struct _ES_PROGRAM_TEMPLATE { }
