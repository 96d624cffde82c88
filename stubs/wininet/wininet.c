/*
 * Stand-in for wininet.dll's InternetSetCookie, which has no Linux build: it keeps each cookie the
 * program sets for the browser as a line "<url><TAB><name>=<data>" (or "<url><TAB><data>" when no
 * name is given) in the cookie jar that the browser stand-in (stubs/AxSHDocVw) sends cookies from.
 * The jar is the file named by WININET_COOKIES, default $HOME/.wininet-cookies.
 * Build: gcc -shared -fPIC -o libwininet.so wininet.c
 */
#include <stdio.h>
#include <stdlib.h>

static int set_cookie(const char *url, const char *name, const char *data)
{
    char path[4096];
    const char *jar = getenv("WININET_COOKIES");
    FILE *file;

    if (url == NULL || data == NULL)
        return 0;
    if (jar == NULL || *jar == '\0')
    {
        snprintf(path, sizeof path, "%s/.wininet-cookies", getenv("HOME") ? getenv("HOME") : "/tmp");
        jar = path;
    }
    file = fopen(jar, "a");
    if (file == NULL)
        return 0;
    if (name != NULL && *name != '\0')
        fprintf(file, "%s\t%s=%s\n", url, name, data);
    else
        fprintf(file, "%s\t%s\n", url, data);
    fclose(file);
    return 1;
}

int InternetSetCookie(const char *url, const char *name, const char *data) { return set_cookie(url, name, data); }
int InternetSetCookieA(const char *url, const char *name, const char *data) { return set_cookie(url, name, data); }
