// Fryer definitions shared by the FM forms.

/// <summary>
/// Fryer controller models, in the order of the controller combo box and its images
/// (S4U531.png, S4U417.png). S4U531 has 20 product buttons, S4U417 has 12.
/// </summary>
public enum FM_CONTROLLER_TYPES
{
	FM_CONTROLLER_S4U531 = 0,
	FM_CONTROLLER_S4U417 = 1
}
