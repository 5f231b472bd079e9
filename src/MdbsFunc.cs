namespace CALDAVIA
{
    /// <summary>
    /// Modbus function codes that the program sends to the controller.
    /// </summary>
    public enum MdbsFunc : byte
    {
        ReadHoldingRegisters = 3,
        WriteSingleRegister = 6,
        WriteMultipleRegisters = 16,
        ReadFileRecord = 20
    }
}
