/*
 * Stand-in for the Windows API calls that SubtitlePlayer makes and that Mono lacks off Windows:
 * kernel32.dll GetPrivateProfileString and WritePrivateProfileString (INI files, as cFile's
 * IniGetValue and IniWriteValue use them) and user32.dll MessageBeep (cWinForm.Beep).
 * App.config maps both DLL names to this library with Mono dllmap entries (os="!windows").
 * Mono passes the strings as UTF-8 char* and the StringBuilder as a writable buffer.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* '\' is a folder separator, as on Windows: ".\config.ini" is config.ini in the working folder. */
static char *unix_path(const char *file)
{
    char *path = strdup(file);
    for (char *c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    return path;
}

/* The whole file as one string, or NULL when it can't be read. */
static char *read_all(const char *file)
{
    char *path = unix_path(file);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(n + 1);
    text[fread(text, 1, n, f)] = '\0';
    fclose(f);
    return text;
}

/* Trims the spaces around [*start, *end). */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

/* Whether [start, end) is name, whatever the case. */
static int same_name(const char *start, const char *end, const char *name)
{
    return (size_t)(end - start) == strlen(name) && strncasecmp(start, name, end - start) == 0;
}

/* The kinds of line that an INI file holds. */
enum line_kind { LINE_OTHER, LINE_SECTION, LINE_KEY };

/*
 * Reads the line at *pos and moves *pos past it. For "[name]" and "name=value", the trimmed name
 * is [*name, *name_end) and, for a key, the trimmed value is [*value, *value_end).
 */
static enum line_kind next_line(const char **pos, const char **name, const char **name_end,
                                const char **value, const char **value_end)
{
    const char *start = *pos, *end = strchr(start, '\n');
    if (!end)
        end = start + strlen(start);
    *pos = *end ? end + 1 : end;
    trim(&start, &end);
    if (start < end && *start == '[') {
        const char *close = memchr(start, ']', end - start);
        if (!close)
            return LINE_OTHER;
        *name = start + 1;
        *name_end = close;
        trim(name, name_end);
        return LINE_SECTION;
    }
    const char *eq = memchr(start, '=', end - start);
    if (!eq || *start == ';')
        return LINE_OTHER;
    *name = start;
    *name_end = eq;
    *value = eq + 1;
    *value_end = end;
    trim(name, name_end);
    trim(value, value_end);
    return LINE_KEY;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *file)
{
    const char *found = def ? def : "", *found_end = found + strlen(found);
    char *text = read_all(file);
    const char *pos = text, *name, *name_end, *value, *value_end;
    int in_section = 0;
    while (pos && *pos) {
        enum line_kind kind = next_line(&pos, &name, &name_end, &value, &value_end);
        if (kind == LINE_SECTION)
            in_section = same_name(name, name_end, section);
        else if (kind == LINE_KEY && in_section && same_name(name, name_end, key)) {
            found = value;
            found_end = value_end;
            break;
        }
    }
    int n = 0;
    if (size > 0) {
        n = found_end - found < size - 1 ? (int)(found_end - found) : size - 1;
        memcpy(buf, found, n);
        buf[n] = '\0';
    }
    free(text);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *str,
                              const char *file)
{
    char *text = read_all(file);
    if (!text)
        text = strdup("");
    /* Where the new line goes, and how much of the old text it replaces. */
    const char *cut = NULL, *cut_end = NULL, *pos = text, *name, *name_end, *value, *value_end;
    const char *section_end = NULL;
    int in_section = 0;
    while (*pos) {
        const char *line = pos;
        enum line_kind kind = next_line(&pos, &name, &name_end, &value, &value_end);
        if (kind == LINE_SECTION) {
            in_section = same_name(name, name_end, section);
            if (in_section)
                section_end = pos;
        } else if (in_section) {
            if (kind == LINE_KEY && same_name(name, name_end, key)) {
                cut = line;
                cut_end = value_end;
                break;
            }
            /* A new key goes after the section's last line that is not blank. */
            if (line + strspn(line, " \t\r\n") < pos)
                section_end = pos;
        }
    }
    const char *nl = strstr(text, "\r\n") ? "\r\n" : "\n";
    size_t len = strlen(text);
    int ends_open = len > 0 && text[len - 1] != '\n';
    char *path = unix_path(file);
    FILE *f = fopen(path, "wb");
    free(path);
    if (!f) {
        free(text);
        return 0;
    }
    if (cut) {
        fwrite(text, 1, cut - text, f);
        fprintf(f, "%s=%s", key, str);
        fputs(cut_end, f);
    } else if (section_end) {
        fwrite(text, 1, section_end - text, f);
        fprintf(f, "%s%s=%s%s", section_end[-1] == '\n' ? "" : nl, key, str, nl);
        fputs(section_end, f);
    } else {
        fprintf(f, "%s%s[%s]%s%s=%s%s", text, ends_open ? nl : "", section, nl, key, str, nl);
    }
    int ok = fclose(f) == 0;
    free(text);
    return ok;
}

/* A beep is a device: it only reports success. */
int MessageBeep(unsigned int type)
{
    (void)type;
    return 1;
}
