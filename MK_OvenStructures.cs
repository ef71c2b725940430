/*
 * Plain data holders with public fields and no behaviour: a product menu holds products, each
 * product holds arrays of segments and alerts, and button assignments and names sit beside the
 * products.
 */
using System;

public class FM_SEGMENT
{
    public short CookTime;
    public short CookTemp;
    public byte Sensitivity;
}

public class FM_ALERT
{
    public byte TextId;
    public short Time;
    public byte Tone;
    public byte AckMode;
}

public class FM_PRODUCT 
{
    public byte ProdId;
    public String LongName;
    public String ShortName;
    public byte FilterThreshold;
    public byte InstantOnTime;
    public byte HoldTime;
    /// <summary>
    /// These arrays start null because no constructor allocates them, so whoever builds a product
    /// must create them before indexing.
    /// </summary>
    public FM_SEGMENT [] Segments;
    public FM_ALERT[] Alerts;
}

public class FM_PRODUCT_MENU
{
    public byte UiPosId;
    public byte NvmBlockTag;
    public String MenuName;
    /// <summary>
    /// Products, AlertNames, ButtonAssignments and ButtonNames are separate arrays that nothing
    /// here keeps the same length.
    /// </summary>
    public FM_PRODUCT [] Products;
    public String [] AlertNames;
    public byte[] ButtonAssignments;
    public String[] ButtonNames;
}

class FM_DRAG_PRODUCT //used for drag support in product menu
{
    public Int32 HashCode;
    public String ButtonName;
    public FM_PRODUCT Product;
}

public class FM_FRYER_CONFIG 
{
    public byte ControllerType;
}
