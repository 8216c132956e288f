/* Stand-in (not Windows) for powrprof.dll: the power schemes live in Mono's registry files of
 * HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes (under MONO_REGISTRY_PATH,
 * default /etc/mono/registry). The active scheme is that key's ActivePowerScheme value, as on Windows.
 * Return codes as Windows': 0 done, 2 no such scheme, 234 buffer too small. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

static void schemes_path(char *out, size_t size, const char *sub, const char *file)
{
    const char *root = getenv("MONO_REGISTRY_PATH");
    snprintf(out, size, "%s/LocalMachine/system/currentcontrolset/control/power/user/powerschemes%s%s/%s",
             root && *root ? root : "/etc/mono/registry", sub ? "/" : "", sub ? sub : "", file);
}

static void guid_to_text(const GUID *g, char *out)
{
    sprintf(out, "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x", g->d1, g->d2, g->d3,
            g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
}

static int text_to_guid(const char *s, GUID *g)
{
    unsigned int b[11];
    if (sscanf(s, "%8x-%4x-%4x-%2x%2x-%2x%2x%2x%2x%2x%2x", &b[0], &b[1], &b[2], &b[3], &b[4], &b[5],
               &b[6], &b[7], &b[8], &b[9], &b[10]) != 11)
        return 0;
    g->d1 = b[0]; g->d2 = (uint16_t)b[1]; g->d3 = (uint16_t)b[2];
    for (int i = 0; i < 8; i++)
        g->d4[i] = (uint8_t)b[3 + i];
    return 1;
}

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    rewind(f);
    char *text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

/* The value element <value name="NAME" ...>text</value>: sets *start and *end around its text, or returns 0. */
static int find_value(char *xml, const char *name, char **start, char **end)
{
    char key[128];
    snprintf(key, sizeof key, "<value name=\"%s\"", name);
    char *at = xml ? strstr(xml, key) : NULL;
    if (!at || !(*start = strchr(at, '>')) || !(*end = strstr(*start, "</value>")))
        return 0;
    (*start)++;
    return 1;
}

unsigned int PowerGetActiveScheme(void *root, GUID **active)
{
    char path[4096], *start, *end;
    schemes_path(path, sizeof path, NULL, "values.xml");
    char *xml = read_file(path);
    GUID g;
    int found = find_value(xml, "ActivePowerScheme", &start, &end) && text_to_guid(start, &g);
    free(xml);
    if (!found)
        return ERROR_FILE_NOT_FOUND;
    *active = malloc(sizeof(GUID));
    **active = g;
    return 0;
}

unsigned int PowerSetActiveScheme(void *root, const GUID *scheme)
{
    char path[4096], text[37], *start, *end;
    struct stat st;
    guid_to_text(scheme, text);
    schemes_path(path, sizeof path, text, "values.xml");
    if (stat(path, &st) != 0)
        return ERROR_FILE_NOT_FOUND;
    schemes_path(path, sizeof path, NULL, "values.xml");
    char *xml = read_file(path);
    FILE *f = fopen(path, "wb");
    if (!f) {
        free(xml);
        return ERROR_FILE_NOT_FOUND;
    }
    if (find_value(xml, "ActivePowerScheme", &start, &end)) {
        fwrite(xml, 1, start - xml, f);
        fprintf(f, "%s%s", text, end);
    } else {
        char *close = xml ? strstr(xml, "</values>") : NULL;
        if (close)
            fwrite(xml, 1, close - xml, f);
        else
            fputs("<values>\n", f);
        fprintf(f, "<value name=\"ActivePowerScheme\"\ntype=\"string\">%s</value>\n</values>\n", text);
    }
    fclose(f);
    free(xml);
    return 0;
}

/* The scheme's name is the text after the last comma of its FriendlyName, in UTF-16. */
unsigned int PowerReadFriendlyName(void *root, const GUID *scheme, const GUID *subGroup, const GUID *setting,
                                   uint16_t *buffer, uint32_t *bufferSize)
{
    char path[4096], text[37], *start, *end;
    guid_to_text(scheme, text);
    schemes_path(path, sizeof path, text, "values.xml");
    char *xml = read_file(path);
    if (!find_value(xml, "FriendlyName", &start, &end)) {
        free(xml);
        return ERROR_FILE_NOT_FOUND;
    }
    *end = 0;
    char *comma = strrchr(start, ',');
    char *name = comma ? comma + 1 : start;
    uint32_t needed = (uint32_t)(strlen(name) + 1) * 2;
    unsigned int result = 0;
    if (buffer && *bufferSize >= needed) {
        for (uint32_t i = 0; i < needed / 2; i++)
            buffer[i] = (unsigned char)name[i];
    } else if (buffer) {
        result = ERROR_MORE_DATA;
    }
    *bufferSize = needed;
    free(xml);
    return result;
}
