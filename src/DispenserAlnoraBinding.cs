using System.Runtime.InteropServices;

namespace TalneRen.Dispenser
{
    // Dichiarazioni del driver Alnora del dispenser: ogni chiamata ritorna 0 in caso di errore, il cui codice si legge con MD_GetLastError
    static class DispenserAlnoraBinding
    {
        private const string DriverDll = "AlnoraDispenser.dll";

        // codice di MD_GetLastError: il dispenser non ha ancora risposto
        public const int E_TIMEOUT = 3;
        // valore di isConnected di MD_EthernetConnect: connessione eth stabilita
        public const int E_ETH_CONNECTED = 1;

        [DllImport(DriverDll)] public static extern int MD_ComInit(int port);
        [DllImport(DriverDll)] public static extern int MD_ComDeinit();
        [DllImport(DriverDll)] public static extern int MD_Poll();
        [DllImport(DriverDll)] public static extern int MD_GetLastError();
        [DllImport(DriverDll, CharSet = CharSet.Ansi)] public static extern int MD_EthernetConnect(ref int isConnected, string address);
        [DllImport(DriverDll)] public static extern int MD_PrimeInit();
        [DllImport(DriverDll)] public static extern int MD_PrimeCheck(ref int retCode);
        [DllImport(DriverDll)] public static extern int MD_SupplyInit(int steps);
        [DllImport(DriverDll)] public static extern int MD_SupplyCheck(ref int retCode, ref int stepCount);
        [DllImport(DriverDll)] public static extern int MD_CleanUpInit(int steps);
        [DllImport(DriverDll)] public static extern int MD_CleanUpCheck(ref int retCode, ref int stepCount);
        [DllImport(DriverDll)] public static extern int MD_WashInit();
        [DllImport(DriverDll)] public static extern int MD_WashCheck(ref int retCode);
        [DllImport(DriverDll)] public static extern int MD_ReadSensors(int idSensor, ref int value);
    }
}
