/* Stand-in for the Alnora dispenser driver (AlnoraDispenser.dll), a device that can't be had here.
 * A dispenser on a COM port, or at any network address, whose tank holds TANK_STEPS steps, full again
 * each time the port or connection is opened.
 * Supply and clean-up deliver the steps asked out of the tank; when fewer remain they deliver those
 * and report code 5 (minitank empty). Prime and wash complete. Each check answers E_TIMEOUT once
 * (the dispenser has not answered yet), then the result. Every call returns 0 on failure, with the
 * code in MD_GetLastError. Sensor 1 tells whether the tank holds liquid, sensors 2 to 4 whether a
 * supply, clean-up or wash is running; any other sensor id fails. */

#define E_NOT_INIT 1
#define E_BAD_PARAM 2
#define E_TIMEOUT 3     /* DispenserAlnoraBinding.E_TIMEOUT */
#define TANK_STEPS 5000
#define MINITANK_EMPTY 5

enum { NONE, PRIME, SUPPLY, CLEANUP, WASH };

static int port_open, last_error, tank, pending, asked, answered;

static int fail(int code)
{
    last_error = code;
    return 0;
}

int MD_GetLastError(void) { return last_error; }

int MD_ComInit(int port)
{
    if (port < 1)
        return fail(E_BAD_PARAM);
    port_open = port;
    tank = TANK_STEPS;
    pending = NONE;
    return 1;
}

int MD_ComDeinit(void)
{
    port_open = 0;
    pending = NONE;
    return 1;
}

int MD_Poll(void) { return port_open ? 1 : fail(E_NOT_INIT); }

/* the network connection opens the dispenser as its COM port does; isConnected tells whether it did */
int MD_EthernetConnect(int *isConnected, const char *address)
{
    *isConnected = *address ? MD_ComInit(1) : 0;
    return 1;
}

static int start(int command, int steps)
{
    if (!port_open)
        return fail(E_NOT_INIT);
    if (steps < 0)
        return fail(E_BAD_PARAM);
    pending = command;
    asked = steps;
    answered = 0;
    return 1;
}

static int check(int command, int *retCode, int *stepCount)
{
    if (!port_open)
        return fail(E_NOT_INIT);
    if (pending != command)
        return fail(E_BAD_PARAM);
    if (!answered) {
        answered = 1;
        return fail(E_TIMEOUT);
    }
    pending = NONE;
    *retCode = 0;
    if (stepCount) {
        int delivered = asked <= tank ? asked : tank;
        tank -= delivered;
        *stepCount = delivered;
        if (delivered < asked)
            *retCode = MINITANK_EMPTY;
    }
    return 1;
}

int MD_PrimeInit(void) { return start(PRIME, 0); }
int MD_PrimeCheck(int *retCode) { return check(PRIME, retCode, 0); }
int MD_SupplyInit(int steps) { return start(SUPPLY, steps); }
int MD_SupplyCheck(int *retCode, int *stepCount) { return check(SUPPLY, retCode, stepCount); }
int MD_CleanUpInit(int steps) { return start(CLEANUP, steps); }
int MD_CleanUpCheck(int *retCode, int *stepCount) { return check(CLEANUP, retCode, stepCount); }
int MD_WashInit(void) { return start(WASH, 0); }
int MD_WashCheck(int *retCode) { return check(WASH, retCode, 0); }

int MD_ReadSensors(int idSensor, int *value)
{
    if (!port_open)
        return fail(E_NOT_INIT);
    if (idSensor < 1 || idSensor > 4)
        return fail(E_BAD_PARAM);
    *value = idSensor == 1 ? tank > 0 : pending == idSensor;
    return 1;
}
