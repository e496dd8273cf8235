/* Stand-in for the two Win32 profile functions of kernel32 that IniFile imports, which Mono on
   Linux lacks: GetPrivateProfileString and WritePrivateProfileString read and write "key=value"
   lines under "[section]" lines of a text file. The build compiles it into libkernel32.so beside
   the program, where Mono looks for DllImport("kernel32"). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path, long *len)
{
    FILE *f = fopen(path, "rb");
    char *text;
    *len = 0;
    if (f == NULL)
        return calloc(1, 1);
    fseek(f, 0, SEEK_END);
    *len = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(*len + 1);
    *len = (long)fread(text, 1, *len, f);
    text[*len] = '\0';
    fclose(f);
    return text;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && (**s == ' ' || **s == '\t' || **s == '\r'))
        (*s)++;
    while (*e > *s && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r'))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    trim(&s, &e);
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Finds key under [section]: *line and *line_end get the bounds of its line (-1 where there is
   none) and *value its trimmed value. Returns where the section's last non-blank line ends, or -1
   where there is no such section. */
static long find(const char *text, long len, const char *section, const char *key,
                 long *line, long *line_end, const char **value, const char **value_end)
{
    long pos = 0, section_end = -1;
    int in_section = 0;
    *line = *line_end = -1;
    while (pos < len)
    {
        long end = pos;
        const char *s, *e;
        while (end < len && text[end] != '\n')
            end++;
        s = text + pos;
        e = text + end;
        trim(&s, &e);
        if (s < e && *s == '[')
        {
            in_section = e[-1] == ']' && same(s + 1, e - 1, section);
            if (in_section)
                section_end = end;
        }
        else if (in_section && s < e)
        {
            const char *eq = memchr(s, '=', e - s);
            section_end = end;
            if (eq != NULL && same(s, eq, key))
            {
                *line = pos;
                *line_end = end;
                *value = eq + 1;
                *value_end = e;
                trim(value, value_end);
                return section_end;
            }
        }
        pos = end + 1;
    }
    return section_end;
}

long GetPrivateProfileString(const char *section, const char *key, const char *def,
                             char *ret, int size, const char *path)
{
    long len, line, line_end, n;
    const char *value = def, *value_end = def + strlen(def);
    char *text = read_file(path, &len);
    find(text, len, section, key, &line, &line_end, &value, &value_end);
    n = value_end - value;
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, value, n);
    ret[n] = '\0';
    free(text);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *path)
{
    long len, line, line_end;
    const char *value, *value_end;
    char *text = read_file(path, &len);
    long at = find(text, len, section, key, &line, &line_end, &value, &value_end);
    FILE *f = fopen(path, "wb");
    if (f == NULL)
    {
        free(text);
        return 0;
    }
    if (line >= 0)
    {
        fwrite(text, 1, line, f);
        fprintf(f, "%s=%s", key, val);
        fwrite(text + line_end, 1, len - line_end, f);
    }
    else if (at >= 0)
    {
        fwrite(text, 1, at, f);
        fprintf(f, "\n%s=%s", key, val);
        fwrite(text + at, 1, len - at, f);
    }
    else
    {
        fwrite(text, 1, len, f);
        fprintf(f, "%s[%s]\n%s=%s\n", len > 0 && text[len - 1] != '\n' ? "\n" : "", section, key, val);
    }
    fclose(f);
    free(text);
    return 1;
}
