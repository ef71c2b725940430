// Language ids of the eikon ovens and of the blender display (BIC), as written into the menu files.

public enum _EIKON_LANGUAGES { }
public enum _BIC_LANGUAGES { }
