/*
 * Stand-in for an NDCU unit on a serial line. It opens a pseudo-terminal, links the slave's
 * path at the path given, and answers the $EXCNF protocol there as a unit of the given type:
 *
 *     ndcuunit TYPE LINK [PORT1_BAUD [HW_VERSION [SW_VERSION]]]
 *
 * TYPE is TWC, GSC, MUX or SGC; PORT1_BAUD defaults to 4800, the versions to 1.0.2 and 1.0.0.
 * Like a UART it hears the line only while the program's line speed equals its port-1 rate
 * (item 18). It prints every line it reads and writes, and sends each line typed on its
 * standard input, with the checksum appended when the line ends in '*'.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <signal.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/select.h>
#include <termios.h>
#include <unistd.h>

#define ITEMS 24
#define FILTERS 16
#define VALUE_SIZE 64

static const struct { const char *code; int baud; speed_t speed; } rates[] = {
    { "0", 2400, B2400 }, { "1", 230400, B230400 }, { "2", 115200, B115200 }, { "3", 57600, B57600 },
    { "4", 38400, B38400 }, { "5", 19200, B19200 }, { "6", 9600, B9600 }, { "255", 4800, B4800 },
};
#define RATES (sizeof rates / sizeof rates[0])

static const char *type, *hw_version = "1.0.2", *sw_version = "1.0.0";
static int mux, master;
/* Item values by Send_Command's numbers; an empty value is an item the unit does not hold. */
static char items[ITEMS][VALUE_SIZE];
static char filters[FILTERS][VALUE_SIZE];

static unsigned checksum(const char *text, size_t length)
{
    unsigned sum = 0;

    while (length-- > 0)
        sum ^= (unsigned char)*text++;
    return sum;
}

static int port1_rate(void)
{
    for (size_t i = 0; i < RATES; i++)
        if (strcmp(items[18], rates[i].code) == 0)
            return (int)i;
    return -1;
}

/* Prints the line and sends it with "\r\n"; the buffer has room for the two after length. */
static void transmit(char *line, int length)
{
    printf("> %s\n", line);
    fflush(stdout);
    memcpy(line + length, "\r\n", 2);
    if (write(master, line, length + 2) < 0)
        perror("write");
}

/* Sends "$<text>*CC\r\n". */
static void send_line(const char *format, ...)
{
    char line[256];
    va_list args;
    int length;

    va_start(args, format);
    length = vsnprintf(line + 1, sizeof line - 8, format, args);
    va_end(args);
    line[0] = '$';
    length += 1 + sprintf(line + length + 1, "*%02X", checksum(line + 1, length));
    transmit(line, length);
}

static void report_configuration(void)
{
    for (int n = 0; n < ITEMS; n++)
        if (items[n][0] != '\0')
            send_line("EXCNF,1,%d,%s", n, items[n]);
    for (int n = 1; mux && n < FILTERS; n++)
        send_line("EXCNF,3,%d,%s", n, filters[n]);
}

/* Takes one line the program sent, without its line end. */
static void take_line(char *line)
{
    char *star = strchr(line, '*'), *fields[4];
    unsigned sent_sum;
    int count = 0, n;

    printf("< %s\n", line);
    if (line[0] != '$')
        return;
    if (star != NULL)
        *star = '\0';
    if (strcmp(items[5], "255") == 0 &&
        (star == NULL || strlen(star + 1) < 2 || sscanf(star + 1, "%2X", &sent_sum) != 1 ||
         sent_sum != checksum(line + 1, strlen(line + 1)))) {
        printf("-- checksum wrong, line dropped\n");
        return;
    }
    /* Header, operation, item and value; the value keeps any commas. */
    for (char *field = line + 1; count < 4 && field != NULL; count++) {
        fields[count] = field;
        field = count < 3 ? strchr(field, ',') : NULL;
        if (field != NULL)
            *field++ = '\0';
    }
    if (count < 4 || strcmp(fields[0], "EXCNF") != 0)
        return;
    n = atoi(fields[2]);
    if (strcmp(fields[1], "2") == 0)
        send_line("EXCNF,2,%s,%s,%s", hw_version, type, sw_version);
    else if (strcmp(fields[1], "1") == 0)
        report_configuration();
    else if (strcmp(fields[1], "0") == 0 && n > 0 && n < ITEMS && items[n][0] != '\0' && fields[3][0] != '\0') {
        snprintf(items[n], VALUE_SIZE, "%s", fields[3]);
        send_line("EXCNF,1,%d,%s", n, items[n]);
    } else if (strcmp(fields[1], "3") == 0 && mux && n > 0 && n < FILTERS) {
        snprintf(filters[n], VALUE_SIZE, "%s", fields[3]);
        send_line("EXCNF,3,%d,%s", n, filters[n]);
    }
}

/* Sends a line typed on standard input, with the checksum appended when it ends in '*'. */
static void send_typed(char *typed)
{
    char line[300], *star = strrchr(typed, '*');
    int length = snprintf(line, sizeof line - 5, "%s", typed);

    if (typed[0] == '$' && star != NULL && star[1] == '\0')
        length += sprintf(line + length, "%02X", checksum(typed + 1, star - typed - 1));
    transmit(line, length);
}

/* Hands each whole line in the buffer, without its line end, to take; keeps the rest. */
static size_t take_lines(char *buffer, size_t length, void (*take)(char *))
{
    for (char *end; (end = memchr(buffer, '\n', length)) != NULL;) {
        char *last = end;

        *end = '\0';
        while (last > buffer && last[-1] == '\r')
            *--last = '\0';
        take(buffer);
        length -= end + 1 - buffer;
        memmove(buffer, end + 1, length);
    }
    return length;
}

int main(int argc, char **argv)
{
    static const int twc_items[] = { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 18, 19, 20, 21, 22 };
    static const int mux_items[] = { 4, 5, 6, 13, 14, 15, 18 };
    char received[1024], typed[256], slave_path[128];
    size_t received_length = 0, typed_length = 0;
    int slave, port1_baud = argc > 3 ? atoi(argv[3]) : 4800, read_typed = 1;
    struct termios attributes;

    if (argc < 3) {
        fprintf(stderr, "usage: %s TWC|GSC|MUX|SGC LINK [PORT1_BAUD [HW_VERSION [SW_VERSION]]]\n", argv[0]);
        return 2;
    }
    type = argv[1];
    mux = strcmp(type, "MUX") == 0;
    if (argc > 4)
        hw_version = argv[4];
    if (argc > 5)
        sw_version = argv[5];
    for (size_t i = 0; i < (mux ? sizeof mux_items : sizeof twc_items) / sizeof(int); i++)
        strcpy(items[mux ? mux_items[i] : twc_items[i]], "255");
    for (int n = 1; n < FILTERS; n++)
        strcpy(filters[n], "\xFF\xFF\xFF\xFF\xFF");
    for (size_t i = 0; i < RATES; i++)
        if (rates[i].baud == port1_baud)
            strcpy(items[18], rates[i].code);
    if (port1_rate() < 0 || (!mux && strcmp(type, "TWC") && strcmp(type, "GSC") && strcmp(type, "SGC"))) {
        fprintf(stderr, "unknown unit type or baud rate\n");
        return 2;
    }

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) < 0 || unlockpt(master) < 0 || ptsname(master) == NULL) {
        perror("pseudo-terminal");
        return 1;
    }
    snprintf(slave_path, sizeof slave_path, "%s", ptsname(master));
    /* The unit keeps the slave open, so that the program may close and reopen its side. */
    slave = open(slave_path, O_RDWR | O_NOCTTY);
    if (slave < 0 || tcgetattr(slave, &attributes) < 0) {
        perror(slave_path);
        return 1;
    }
    cfmakeraw(&attributes);
    tcsetattr(slave, TCSANOW, &attributes);
    unlink(argv[2]);
    if (symlink(slave_path, argv[2]) < 0) {
        perror(argv[2]);
        return 1;
    }
    /* Started in the background of a terminal, reading standard input fails instead of stopping. */
    signal(SIGTTIN, SIG_IGN);
    printf("-- %s unit, HW %s, SW %s, port 1 at %d baud, on %s linked at %s\n",
           type, hw_version, sw_version, port1_baud, slave_path, argv[2]);
    fflush(stdout);

    for (;;) {
        fd_set readable;
        ssize_t length;

        FD_ZERO(&readable);
        FD_SET(master, &readable);
        if (read_typed)
            FD_SET(STDIN_FILENO, &readable);
        if (select(master + 1, &readable, NULL, NULL, NULL) < 0)
            continue;
        if (read_typed && FD_ISSET(STDIN_FILENO, &readable)) {
            length = read(STDIN_FILENO, typed + typed_length, sizeof typed - 1 - typed_length);
            if (length <= 0)
                read_typed = 0;
            else /* a full buffer without a line end is dropped */
                typed_length = take_lines(typed, typed_length + length, send_typed) % (sizeof typed - 1);
        }
        if (!FD_ISSET(master, &readable) || (length = read(master, received + received_length, sizeof received - 1 - received_length)) <= 0)
            continue;
        /* What arrives at another speed than port 1's is noise to a UART. */
        if (tcgetattr(master, &attributes) == 0 && cfgetospeed(&attributes) != rates[port1_rate()].speed) {
            printf("-- %zd bytes at another speed than %d baud: not heard\n", length, rates[port1_rate()].baud);
            received_length = 0;
        } else {
            received_length = take_lines(received, received_length + length, take_line) % (sizeof received - 1);
        }
        fflush(stdout);
    }
}
