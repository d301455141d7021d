/* Stand-in for wininet.dll's InternetGetConnectedState (Windows only), mapped by a <dllmap> in
   app.config: it answers 0, "no connection", which is true here; lpdwFlags is left untouched. */
int InternetGetConnectedState(int *lpdwFlags, int dwReserved)
{
    return 0;
}
