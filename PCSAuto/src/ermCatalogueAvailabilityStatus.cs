/// <summary>
/// Availability statuses of a catalogue, numbered 8106 to 8109.
/// </summary>
internal enum ermCatalogueAvailabilityStatus
{
    NoStatus = 8106,
    Activated = 8107,
    Deactivated = 8108,
    Discontinued = 8109,
}
