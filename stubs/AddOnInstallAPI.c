/* Stand-in for SAP Business One's AddOnInstallAPI.dll, the host's add-on install API, which is not here.
   Each call prints itself with its arguments and reports success (0). */
#include <stdio.h>

int SetAddOnFolder(char *path)
{
    printf("SetAddOnFolder(\"%s\")\n", path);
    fflush(stdout);
    return 0;
}

int EndInstallEx(char *path, int isSucceed)
{
    printf("EndInstallEx(\"%s\", %d)\n", path, isSucceed);
    fflush(stdout);
    return 0;
}

int EndUninstall(char *path, int isSucceed)
{
    printf("EndUninstall(\"%s\", %d)\n", path, isSucceed);
    fflush(stdout);
    return 0;
}
