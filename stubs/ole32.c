/*
 * Stand-in for the COM runtime's object creation, for Mono on Linux, which has none.
 * CoCreateInstance hands every request to the factory that managed code registered through
 * StubRegisterFactory (stubs/ComHost.cs); without one, no class is registered.
 * Build: cc -shared -fPIC -o libole32.so ole32.c
 */
typedef int (*stub_factory)(const void *clsid, const void *iid, void **ppv);

static stub_factory factory;

void StubRegisterFactory(stub_factory f)
{
    factory = f;
}

int CoCreateInstance(const void *clsid, void *outer, unsigned int context, const void *iid, void **ppv)
{
    (void)outer;
    (void)context;
    if (!factory) {
        *ppv = 0;
        return (int)0x80040154; /* REGDB_E_CLASSNOTREG */
    }
    return factory(clsid, iid, ppv);
}
