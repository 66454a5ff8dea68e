using System;

namespace TalneRen.Dispenser
{
    public interface IDispenser
    {
        bool IsInited();
        void Init();
        void DeInit();

        double PrimeDuration();
        void Prime();

        QtaError Supply(double volume);
        double SupplyDuration(double volume);

        QtaError CleanUp(double volume);
        double CleanUpDuration(double volume);

        void Wash();
        double WashDuration();

        bool ReadSensor(int idSensor);
        void Log(String message);
    }
}
