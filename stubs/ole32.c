/* Stand-in for the CynoRex engine's COM registration, not the engine: Mono creates a [ComImport]
   class by calling CoCreateInstance from ole32.dll, which on Linux it looks up as libole32.so. This
   hands the CLSID to the factory that the managed stand-in (CynoRex.StandIn.dll) registers, and
   returns what that factory returns. */
#include <stdint.h>

#define REGDB_E_CLASSNOTREG ((int32_t)0x80040154)

typedef int32_t (*Factory)(const void *clsid, void **unknown);

static Factory factory;

void RegisterFactory(Factory create)
{
    factory = create;
}

int32_t CoCreateInstance(const void *clsid, void *outer, uint32_t context, const void *iid, void **unknown)
{
    (void)outer;
    (void)context;
    (void)iid;
    *unknown = 0;
    return factory ? factory(clsid, unknown) : REGDB_E_CLASSNOTREG;
}
