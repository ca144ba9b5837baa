namespace ObleDex
{
    /// <summary>The four ways ImportDevicesForm brings driver devices into the register (Dictionaries.ImportModeDescriptionDictionary describes each).</summary>
    public enum ImportMode
    {
        ImportDevicesAsFullCopy,
        ImportDevicesWithAddingAdaptersAsChildren,
        AddAdaptersToRealDevice,
        AddAdaptersAsChildrenToRealDevice
    }
}
