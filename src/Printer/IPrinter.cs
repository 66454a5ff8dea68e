/*
 * Contract for an output sink with logging, header-plus-content printing and an activity check.
 */
using System;

namespace TalneRen.Printer
{
    public interface IPrinter
    {
        void Log(string message);
        void Print(String Header, String Content);
        bool IsActive();
    }
}
