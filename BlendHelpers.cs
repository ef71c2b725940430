/*
 * Plain data holders: an extended blend profile pairs an id, name and cup id with its steps.
 */
using System.Windows.Forms;

public class ES_EXTENDED_BLEND_STEP { 
	public ushort position;
	public ushort period;
	public ushort dwell;
	public byte   speed;
}

public class ES_EXTENDED_BLEND_PROFILE {
	public byte Id;
	public string name;
	public byte cupId;
	public byte stepsCount;
	public ES_EXTENDED_BLEND_STEP[] steps;
}
