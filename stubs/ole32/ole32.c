/*
 * Stand-in for ole32.dll's CoFreeUnusedLibraries and CoFreeUnusedLibrariesEx, which have no Linux
 * build: there is no COM here, so there are no unused COM libraries to free and both do nothing.
 * Build: gcc -shared -fPIC -o libole32.so ole32.c
 */
void CoFreeUnusedLibraries(void) { }
void CoFreeUnusedLibrariesEx(int unloadDelay, int reserved) { (void)unloadDelay; (void)reserved; }
