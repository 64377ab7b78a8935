/*
 * fm.c - a stand-in of the game process for this Linux machine.
 *
 * The program edits a running game by finding a process named "fm" and reading and writing its
 * memory. The game does not run here, so this small program plays the part of its process: it
 * holds memory at fixed addresses that an image file describes, and otherwise does nothing. It
 * holds no logic of the program, and nothing in it is taken from the game: whatever the memory
 * contains comes from the image file, which something else builds.
 *
 * Usage: fm IMAGE_FILE
 *
 * The image file is a sequence of chunks, each:
 *     uint64 address (little endian), uint64 length (little endian), then length bytes.
 * For each chunk the pages covering [address, address + length) are mapped at exactly those
 * addresses (private, anonymous, read + write; MAP_FIXED_NOREPLACE, so nothing that is already
 * mapped is ever replaced - except pages that an earlier chunk mapped, which are reused) and the
 * bytes are copied there. Chunks are meant to lie below 2 GB, above this executable's own
 * segments (the image builder uses addresses >= 0x7400000); fm does not enforce a range, but a
 * chunk that meets memory fm did not map for an earlier chunk (its own program, heap, libraries,
 * stack) is refused.
 *
 * Then fm allows any process of the same user to trace it (prctl PR_SET_PTRACER_ANY, which
 * matters where Yama's ptrace_scope is 1), so that process_vm_readv/writev and ptrace from the
 * program work; prints its process id on one line to stdout and flushes; and waits until it
 * receives SIGTERM or SIGINT, then exits with status 0. (Its standard input is not read: fm keeps
 * running when stdin is closed or /dev/null. SIGKILL of course also ends it.)
 *
 * Errors (wrong arguments, an unreadable file, a truncated or overflowing chunk, a mapping that
 * is refused) print a message to stderr and exit with status 1 (2 for wrong arguments).
 *
 * Address space randomisation is switched off for fm (it re-executes itself once with
 * personality ADDR_NO_RANDOMIZE, keeping its process id), so that its heap cannot land among
 * the chunks.
 *
 * Built by stubs/Stubs.csproj (target BuildGameStandIn) with gcc -no-pie, so the executable is
 * loaded at 0x400000 and .NET's Process.MainModule.BaseAddress for it is 0x400000.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <signal.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <limits.h>
#include <sys/mman.h>
#include <sys/personality.h>
#include <sys/prctl.h>
#include <unistd.h>

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif
#ifndef PR_SET_PTRACER
#define PR_SET_PTRACER 0x59616d61
#endif
#ifndef PR_SET_PTRACER_ANY
#define PR_SET_PTRACER_ANY ((unsigned long)-1)
#endif

/* The page ranges mapped so far, [start, end). */
typedef struct
{
	uint64_t start, end;
} range;

static range *ranges;
static size_t range_count, range_capacity;
static const char *image_path;

static void fail(const char *message, ...) __attribute__((format(printf, 1, 2), noreturn));

static void fail(const char *message, ...)
{
	va_list args;
	fprintf(stderr, "fm: %s: ", image_path ? image_path : "");
	va_start(args, message);
	vfprintf(stderr, message, args);
	va_end(args);
	fputc('\n', stderr);
	exit(1);
}

static int page_is_ours(uint64_t page)
{
	size_t i;
	for (i = 0; i < range_count; i++)
		if (page >= ranges[i].start && page < ranges[i].end)
			return 1;
	return 0;
}

static void remember(uint64_t start, uint64_t end)
{
	if (range_count == range_capacity)
	{
		size_t capacity = range_capacity ? range_capacity * 2 : 64;
		range *bigger = realloc(ranges, capacity * sizeof(range));
		if (!bigger)
			fail("out of memory");
		ranges = bigger;
		range_capacity = capacity;
	}
	ranges[range_count].start = start;
	ranges[range_count].end = end;
	range_count++;
}

/* Maps [start, end) (page aligned) at exactly that place. */
static void map_run(uint64_t start, uint64_t end, unsigned long long chunk_address)
{
	void *want = (void *)(uintptr_t)start;
	void *got = mmap(want, (size_t)(end - start), PROT_READ | PROT_WRITE,
			 MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
	if (got == MAP_FAILED)
		fail("chunk at 0x%llx: cannot map 0x%llx-0x%llx: %s", chunk_address, (unsigned long long)start,
		     (unsigned long long)end, strerror(errno));
	if (got != want)
	{
		/* A kernel older than 4.17 takes MAP_FIXED_NOREPLACE as a mere hint. */
		munmap(got, (size_t)(end - start));
		fail("chunk at 0x%llx: cannot map 0x%llx-0x%llx: the range is in use", chunk_address,
		     (unsigned long long)start, (unsigned long long)end);
	}
	remember(start, end);
}

/* Maps every page of [address, address + length) that no earlier chunk has mapped. */
static void map_chunk(uint64_t address, uint64_t length, uint64_t page)
{
	uint64_t first = address & ~(page - 1);
	uint64_t last = (address + length + page - 1) & ~(page - 1);
	uint64_t at, run = 0;
	int in_run = 0;

	for (at = first; at < last; at += page)
	{
		if (page_is_ours(at))
		{
			if (in_run)
				map_run(run, at, (unsigned long long)address);
			in_run = 0;
		}
		else if (!in_run)
		{
			run = at;
			in_run = 1;
		}
	}
	if (in_run)
		map_run(run, last, (unsigned long long)address);
}

static uint64_t little_endian(const unsigned char *bytes)
{
	uint64_t value = 0;
	int i;
	for (i = 7; i >= 0; i--)
		value = (value << 8) | bytes[i];
	return value;
}

static void load_image(FILE *file)
{
	uint64_t page = (uint64_t)sysconf(_SC_PAGESIZE);
	unsigned long long chunk = 0;
	unsigned char header[16];

	for (;; chunk++)
	{
		size_t got = fread(header, 1, sizeof(header), file);
		uint64_t address, length;

		if (got == 0 && feof(file))
			break;
		if (got != sizeof(header))
		{
			if (ferror(file))
				fail("read error: %s", strerror(errno));
			fail("chunk %llu: truncated header (%zu of 16 bytes)", chunk, got);
		}
		address = little_endian(header);
		length = little_endian(header + 8);
		if (length == 0)
			continue;
		if (address == 0 || address + length < address || address + length > UINTPTR_MAX - page ||
		    length > SIZE_MAX)
			fail("chunk %llu: bad range, address 0x%llx length 0x%llx", chunk,
			     (unsigned long long)address, (unsigned long long)length);

		map_chunk(address, length, page);
		if (fread((void *)(uintptr_t)address, 1, (size_t)length, file) != length)
		{
			if (ferror(file))
				fail("chunk %llu at 0x%llx: read error: %s", chunk, (unsigned long long)address,
				     strerror(errno));
			fail("chunk %llu at 0x%llx: truncated, fewer than 0x%llx bytes", chunk,
			     (unsigned long long)address, (unsigned long long)length);
		}
	}
}

/*
 * With address space randomisation the kernel places the heap (brk) of a non-PIE program up to
 * 1 GB above its end, i.e. possibly right where the image's chunks go. So fm runs itself again
 * once with ADDR_NO_RANDOMIZE: then the heap starts just after fm's own segments (~0x405000),
 * far below the chunks. The real path of the executable is exec'ed, not /proc/self/exe, so the
 * process keeps the name "fm". If this cannot be done, fm goes on as it is.
 */
static void run_without_randomisation(char **argv)
{
	char self[PATH_MAX];
	ssize_t length;
	int current = personality(0xffffffff);

	if (current == -1 || (current & ADDR_NO_RANDOMIZE))
		return;
	length = readlink("/proc/self/exe", self, sizeof(self) - 1);
	if (length <= 0)
		return;
	self[length] = '\0';
	if (personality((unsigned long)current | ADDR_NO_RANDOMIZE) == -1)
		return;
	execv(self, argv);
	personality((unsigned long)current); /* exec failed: go on with randomisation */
}

int main(int argc, char **argv)
{
	sigset_t stop_signals;
	FILE *file;

	if (argc != 2)
	{
		fprintf(stderr, "usage: fm IMAGE_FILE\n");
		return 2;
	}
	run_without_randomisation(argv);
	image_path = argv[1];

	/* Block the stop signals first, so one that comes early is waited for, not fatal. */
	sigemptyset(&stop_signals);
	sigaddset(&stop_signals, SIGTERM);
	sigaddset(&stop_signals, SIGINT);
	sigprocmask(SIG_BLOCK, &stop_signals, NULL);

	file = fopen(image_path, "rb");
	if (!file)
		fail("cannot open: %s", strerror(errno));
	load_image(file);
	fclose(file);

	/* Fails with EINVAL where the kernel has no Yama; then nothing restricts tracing anyway. */
	if (prctl(PR_SET_PTRACER, PR_SET_PTRACER_ANY, 0, 0, 0) != 0 && errno != EINVAL)
		fprintf(stderr, "fm: prctl(PR_SET_PTRACER): %s\n", strerror(errno));

	printf("%d\n", (int)getpid());
	fflush(stdout);

	for (;;)
	{
		int sig = sigwaitinfo(&stop_signals, NULL);
		if (sig == SIGTERM || sig == SIGINT)
			return 0;
	}
}
