using System;

namespace MenuConnect {
//  The 402s 2nd generation (LD) key has the 1st generation's layout; only the title differs. The
//  parent tells the two apart by their exact type.
public class MK_frm402S2GDataEntry : MK_frm402S1GDataEntry {
    public MK_frm402S2GDataEntry(bool _bIsNewFile) : base(_bIsNewFile) {
        Text = "MenuKey2 - 402s";
    }
}
}
