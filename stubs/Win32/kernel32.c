/*
 * kernel32.c - a stand-in of Windows' kernel32 calls for this Linux machine.
 *
 * The program declares six kernel32 functions (src/NativeMethods2.cs) and, on Windows, gets them
 * from the system's kernel32.dll. On Linux there is no kernel32, so this file provides the same
 * six entry points, with the exact C signatures that those DllImport declarations marshal to,
 * implemented over Linux process memory:
 *
 *   OpenProcess         -> checks that the process exists; the handle is the process id itself.
 *   ReadProcessMemory   -> process_vm_readv(2)
 *   WriteProcessMemory  -> process_vm_writev(2)
 *   VirtualQueryEx      -> /proc/PID/maps, reported as MEMORY_BASIC_INFORMATION (64-bit layout)
 *   VirtualAllocEx      -> the target itself runs mmap(2): a short-lived helper process attaches
 *                          to it with ptrace, makes it execute one mmap system call and detaches
 *                          again (x86-64 only; elsewhere it returns 0, i.e. "allocation failed").
 *   IsWow64Process      -> always TRUE with *wow64 = TRUE (the stand-in game keeps 4-byte
 *                          pointers below 2 GB, like a 32-bit game under WOW64).
 *
 * It holds no logic of the program: it knows nothing about the game or about what the program
 * reads or writes; it only translates the Win32 calls to their Linux equivalents.
 *
 * Built by stubs/Stubs.csproj (target BuildKernel32StandIn) into kernel32.dll.so, which is what
 * .NET's probing finds for DllImport("kernel32.dll") on Linux (it appends ".so" to the name).
 *
 * Errors: the DllImports use SetLastError = true. On Unix .NET clears errno before the call and
 * reads errno right after it (Marshal.GetLastWin32Error then returns that errno value, and
 * Win32Exception renders it with strerror). So every failure here returns with errno set to the
 * cause, and every success with errno = 0.
 *
 * Handles. OpenProcess returns the process id as the handle. But the program also passes
 * System.Diagnostics.Process.Handle to VirtualQueryEx (MemoryRegionReader). Experiment with
 * .NET 10.0.12 on Linux x64: Process.Handle of another process is NOT its pid, nor a file
 * descriptor (no such descriptor is open); it is a small value from the runtime's own handle
 * table (seen: 0x114, 0x118, 0x124 for a child "fm"/"sleep", 0x11C for pid 1; the same value for
 * every Process object of the same pid), which nothing outside the runtime can map back to a
 * pid. So a handle is resolved as follows:
 *   1. a handle that OpenProcess returned (a pid it opened)      -> that process;
 *   2. any other handle, once OpenProcess has opened a process   -> the process opened last;
 *   3. any handle before any OpenProcess                         -> fails with errno = EBADF.
 * The program always opens the game with OpenProcess before it walks its regions, so
 * Process.Handle resolves to the game. (Should Process.Handle happen to equal the pid of another
 * process opened before, rule 1 picks that one; with one game open this cannot go wrong. There
 * is no CloseHandle among the program's calls; the last 256 opened pids are kept.)
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/ptrace.h>
#include <sys/syscall.h>
#include <sys/types.h>
#include <sys/uio.h>
#include <sys/user.h>
#include <sys/wait.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))

#ifndef MAP_FIXED_NOREPLACE
#define MAP_FIXED_NOREPLACE 0x100000
#endif

typedef int BOOL;
#define TRUE 1
#define FALSE 0

/* Win32 constants (winnt.h values). */
#define MEM_COMMIT 0x1000u
#define MEM_RESERVE 0x2000u
#define MEM_FREE 0x10000u
#define MEM_PRIVATE 0x20000u
#define MEM_MAPPED 0x40000u
#define MEM_IMAGE 0x1000000u

#define PAGE_NOACCESS 0x01u
#define PAGE_READONLY 0x02u
#define PAGE_READWRITE 0x04u
#define PAGE_WRITECOPY 0x08u
#define PAGE_EXECUTE 0x10u
#define PAGE_EXECUTE_READ 0x20u
#define PAGE_EXECUTE_READWRITE 0x40u
#define PAGE_EXECUTE_WRITECOPY 0x80u

/*
 * MEMORY_BASIC_INFORMATION exactly as Win32Types.MemoryBasicInformation is marshalled
 * (LayoutKind.Sequential) by 64-bit .NET: 48 bytes.
 */
typedef struct
{
	uint64_t BaseAddress;       /* offset 0  (UIntPtr) */
	uint64_t AllocationBase;    /* offset 8  (UIntPtr) */
	uint32_t AllocationProtect; /* offset 16 (uint), then 4 bytes of padding */
	int64_t RegionSize;         /* offset 24 (IntPtr) */
	uint32_t State;             /* offset 32 (uint) */
	uint32_t Protect;           /* offset 36 (uint) */
	uint32_t Type;              /* offset 40 (uint), then 4 bytes of padding */
} MEMORY_BASIC_INFORMATION;

_Static_assert(sizeof(MEMORY_BASIC_INFORMATION) == 48, "MEMORY_BASIC_INFORMATION must be 48 bytes");
_Static_assert(__builtin_offsetof(MEMORY_BASIC_INFORMATION, RegionSize) == 24, "RegionSize at 24");
_Static_assert(__builtin_offsetof(MEMORY_BASIC_INFORMATION, Type) == 40, "Type at 40");

/* The first address above the user address space. */
#if defined(__x86_64__)
#define USER_SPACE_TOP 0x7ffffffff000ULL /* 47-bit user space, the last page is never mapped */
#else
#define USER_SPACE_TOP 0x1000000000000ULL /* 48-bit user space (e.g. arm64 with 4 KiB pages) */
#endif

static uint64_t page_size(void)
{
	long size = sysconf(_SC_PAGESIZE);
	return size > 0 ? (uint64_t)size : 4096u;
}

/* ------------------------------------------------------------------------------------------ */
/* Handles                                                                                    */
/* ------------------------------------------------------------------------------------------ */

#define MAX_OPENED 256

static pthread_mutex_t handles_lock = PTHREAD_MUTEX_INITIALIZER;
static pid_t opened[MAX_OPENED];
static int opened_count;
static pid_t last_opened;

/* Maps a handle to a process id (see the top comment); 0 with errno = EBADF if none. */
static pid_t resolve_handle(intptr_t handle)
{
	pid_t pid = 0;
	int i;

	pthread_mutex_lock(&handles_lock);
	for (i = 0; i < opened_count; i++)
	{
		if ((intptr_t)opened[i] == handle)
		{
			pid = opened[i];
			break;
		}
	}
	if (pid == 0)
		pid = last_opened;
	pthread_mutex_unlock(&handles_lock);

	if (pid == 0)
		errno = EBADF;
	return pid;
}

/* OpenProcess(uint dwDesiredAccess, int bInheritHandle, uint dwProcessId) -> IntPtr */
EXPORT intptr_t OpenProcess(uint32_t desired_access, int32_t inherit_handle, uint32_t process_id)
{
	pid_t pid = (pid_t)process_id;
	int i, known = 0;

	(void)desired_access; /* every right is granted; the kernel checks at each access */
	(void)inherit_handle;

	if (process_id == 0 || process_id > INT_MAX)
	{
		errno = EINVAL;
		return 0;
	}
	if (kill(pid, 0) != 0)
		return 0; /* errno: ESRCH (no such process) or EPERM */

	pthread_mutex_lock(&handles_lock);
	for (i = 0; i < opened_count; i++)
		if (opened[i] == pid)
			known = 1;
	if (!known)
	{
		if (opened_count < MAX_OPENED)
			opened[opened_count++] = pid;
		else
		{
			memmove(opened, opened + 1, (MAX_OPENED - 1) * sizeof(opened[0]));
			opened[MAX_OPENED - 1] = pid;
		}
	}
	last_opened = pid;
	pthread_mutex_unlock(&handles_lock);

	errno = 0;
	return (intptr_t)pid;
}

/* ------------------------------------------------------------------------------------------ */
/* Reading and writing                                                                        */
/* ------------------------------------------------------------------------------------------ */

/*
 * Copies size bytes between the local buffer and the target's remote address, one remote iovec
 * per page so a transfer stops exactly at the first page that cannot be accessed. Returns the
 * bytes transferred; sets *error to the errno of the failing call (0 if everything was copied).
 */
static uint64_t transfer(pid_t pid, uintptr_t remote, void *local, uint64_t size, int write, int *error)
{
	enum { MAX_IOV = 1024 };
	struct iovec remote_iov[MAX_IOV];
	struct iovec local_iov;
	uint64_t page = page_size();
	uint64_t done = 0;

	*error = 0;
	while (done < size)
	{
		uint64_t batch = 0;
		int count = 0;
		ssize_t moved;

		while (count < MAX_IOV && done + batch < size)
		{
			uint64_t at = (uint64_t)remote + done + batch;
			uint64_t piece = page - (at % page);
			if (piece > size - done - batch)
				piece = size - done - batch;
			remote_iov[count].iov_base = (void *)(uintptr_t)at;
			remote_iov[count].iov_len = (size_t)piece;
			count++;
			batch += piece;
		}
		local_iov.iov_base = (char *)local + done;
		local_iov.iov_len = (size_t)batch;

		moved = write ? process_vm_writev(pid, &local_iov, 1, remote_iov, (unsigned long)count, 0)
			      : process_vm_readv(pid, &local_iov, 1, remote_iov, (unsigned long)count, 0);
		if (moved < 0)
		{
			*error = errno;
			break;
		}
		done += (uint64_t)moved;
		if ((uint64_t)moved < batch)
		{
			*error = EFAULT; /* stopped at a page that is not mapped or not accessible */
			break;
		}
	}
	return done;
}

/*
 * The common part of ReadProcessMemory and WriteProcessMemory: TRUE when all size bytes were
 * copied. Otherwise FALSE, with the bytes copied before the first inaccessible page (possibly 0)
 * in *done.
 */
static BOOL copy_memory(intptr_t process, uintptr_t base_address, void *buffer, uint32_t size,
			int write, uint64_t *done)
{
	pid_t pid;
	int error;

	*done = 0;
	pid = resolve_handle(process);
	if (pid == 0)
		return FALSE;
	if (size == 0)
	{
		errno = 0;
		return TRUE;
	}
	if (buffer == NULL)
	{
		errno = EFAULT;
		return FALSE;
	}

	*done = transfer(pid, base_address, buffer, size, write, &error);
	errno = error;
	return error == 0 ? TRUE : FALSE;
}

/*
 * ReadProcessMemory(IntPtr hProcess, UIntPtr lpBaseAddress, byte[] lpBuffer, uint nSize,
 *                   out IntPtr lpNumberOfBytesRead) -> bool
 */
EXPORT BOOL ReadProcessMemory(intptr_t process, uintptr_t base_address, void *buffer, uint32_t size,
			      intptr_t *bytes_read)
{
	uint64_t done;
	BOOL result = copy_memory(process, base_address, buffer, size, 0, &done);

	if (bytes_read)
		*bytes_read = (intptr_t)done;
	return result;
}

/*
 * WriteProcessMemory(IntPtr hProcess, UIntPtr lpBaseAddress, byte[] lpBuffer, uint nSize,
 *                    out uint lpNumberOfBytesWritten) -> bool
 * Unlike Windows, a page that is mapped read-only in the target is not made writable for the
 * write: process_vm_writev refuses it (EFAULT).
 */
EXPORT BOOL WriteProcessMemory(intptr_t process, uintptr_t base_address, const void *buffer,
			       uint32_t size, uint32_t *bytes_written)
{
	uint64_t done;
	BOOL result = copy_memory(process, base_address, (void *)buffer, size, 1, &done);

	if (bytes_written)
		*bytes_written = (uint32_t)done;
	return result;
}

/* ------------------------------------------------------------------------------------------ */
/* /proc/PID/maps                                                                             */
/* ------------------------------------------------------------------------------------------ */

typedef struct
{
	uint64_t start, end;
	char perms[5];
	unsigned long dev_major, dev_minor, inode;
	int pseudo;   /* "[heap]", "[stack]", "[vdso]", "[anon:...]", ... */
	int is_vdso;
	int has_path; /* backed by a file */
	int path_off; /* offset of the path in the text, -1 if none */
} map_entry;

typedef struct
{
	char *text;
	map_entry *entries;
	size_t count;
} map_list;

static void free_maps(map_list *maps)
{
	int saved = errno;
	free(maps->text);
	free(maps->entries);
	maps->text = NULL;
	maps->entries = NULL;
	maps->count = 0;
	errno = saved;
}

/* Reads and parses /proc/PID/maps; returns 0 and sets errno on failure. */
static int read_maps(pid_t pid, map_list *maps)
{
	char path[64];
	size_t length = 0, capacity = 65536, lines = 0, i;
	char *line;
	int fd;

	memset(maps, 0, sizeof(*maps));
	snprintf(path, sizeof(path), "/proc/%d/maps", (int)pid);
	fd = open(path, O_RDONLY | O_CLOEXEC);
	if (fd < 0)
		return 0;

	maps->text = malloc(capacity + 1);
	if (!maps->text)
	{
		close(fd);
		errno = ENOMEM;
		return 0;
	}
	for (;;)
	{
		ssize_t got;
		if (length == capacity)
		{
			char *bigger = realloc(maps->text, capacity * 2 + 1);
			if (!bigger)
			{
				close(fd);
				free_maps(maps);
				errno = ENOMEM;
				return 0;
			}
			maps->text = bigger;
			capacity *= 2;
		}
		got = read(fd, maps->text + length, capacity - length);
		if (got < 0)
		{
			if (errno == EINTR)
				continue;
			int saved = errno;
			close(fd);
			free_maps(maps);
			errno = saved;
			return 0;
		}
		if (got == 0)
			break;
		length += (size_t)got;
	}
	close(fd);
	maps->text[length] = '\0';
	if (length == 0)
	{
		/* A process that has exited but is not yet reaped (or a kernel thread): no maps. */
		free_maps(maps);
		errno = ESRCH;
		return 0;
	}

	for (i = 0; i < length; i++)
		if (maps->text[i] == '\n')
			lines++;
	maps->entries = calloc(lines + 1, sizeof(map_entry));
	if (!maps->entries)
	{
		free_maps(maps);
		errno = ENOMEM;
		return 0;
	}

	line = maps->text;
	while (*line)
	{
		char *next = strchr(line, '\n');
		map_entry *entry = &maps->entries[maps->count];
		unsigned long long start, end, offset;
		int consumed = 0;

		if (next)
			*next = '\0';
		if (sscanf(line, "%llx-%llx %4s %llx %lx:%lx %lu %n", &start, &end, entry->perms, &offset,
			   &entry->dev_major, &entry->dev_minor, &entry->inode, &consumed) >= 7 &&
		    start < end)
		{
			const char *name = line + consumed;
			while (*name == ' ')
				name++;
			entry->start = start;
			entry->end = end;
			entry->path_off = *name ? (int)(name - maps->text) : -1;
			entry->pseudo = *name == '[';
			entry->is_vdso = strcmp(name, "[vdso]") == 0;
			entry->has_path = entry->inode != 0 && *name && !entry->pseudo;
			maps->count++;
		}
		if (!next)
			break;
		line = next + 1;
	}
	return 1;
}

static uint32_t protect_of(const char *perms)
{
	int r = perms[0] == 'r', w = perms[1] == 'w', x = perms[2] == 'x';
	if (w)
		return x ? PAGE_EXECUTE_READWRITE : PAGE_READWRITE;
	if (r)
		return x ? PAGE_EXECUTE_READ : PAGE_READONLY;
	return x ? PAGE_EXECUTE : PAGE_NOACCESS;
}

static int same_file(const map_entry *a, const map_entry *b)
{
	return a->has_path && b->has_path && a->inode == b->inode && a->dev_major == b->dev_major &&
	       a->dev_minor == b->dev_minor;
}

/*
 * VirtualQueryEx(IntPtr hProcess, IntPtr lpAddress, out MemoryBasicInformation lpBuffer,
 *                uint dwLength) -> int
 * Describes, from the page containing lpAddress onward:
 *   - inside a mapping: the rest of that mapping (one line of /proc/PID/maps), State MEM_COMMIT,
 *     Protect from its rwx bits, Type MEM_PRIVATE for anonymous memory, MEM_IMAGE for a file of
 *     which some mapping is executable (a loaded program or library; also [vdso]) and MEM_MAPPED
 *     for other files; AllocationBase is the mapping's start, or for a file the lowest start of
 *     any mapping of that file; AllocationProtect is PAGE_EXECUTE_WRITECOPY for MEM_IMAGE (as
 *     Windows reports images) and the region's Protect otherwise;
 *   - in a gap: the free space up to the next mapping, State MEM_FREE, Protect PAGE_NOACCESS,
 *     AllocationBase/AllocationProtect/Type 0; above the last mapping, the free space up to the
 *     top of the user address space.
 * A region is never empty. Returns sizeof(MEMORY_BASIC_INFORMATION) = 48, or 0 with errno set
 * when lpAddress is at or above the top of the user address space (EINVAL), dwLength is too
 * small (EINVAL) or the process cannot be read (ESRCH, EACCES, ...).
 */
EXPORT int32_t VirtualQueryEx(intptr_t process, uintptr_t address, MEMORY_BASIC_INFORMATION *info,
			      uint32_t length)
{
	uint64_t page = page_size();
	uint64_t at = (uint64_t)address & ~(page - 1);
	uint64_t top = USER_SPACE_TOP;
	MEMORY_BASIC_INFORMATION result;
	map_list maps;
	size_t i;
	pid_t pid;

	if (info == NULL || length < sizeof(MEMORY_BASIC_INFORMATION))
	{
		errno = EINVAL;
		return 0;
	}
	pid = resolve_handle(process);
	if (pid == 0)
		return 0;
	if (!read_maps(pid, &maps))
		return 0;

	/* Mappings above USER_SPACE_TOP that belong to user space (only with 5-level paging). */
	for (i = 0; i < maps.count; i++)
		if (maps.entries[i].end > top && maps.entries[i].start < 0xffff800000000000ULL)
			top = maps.entries[i].end;
	if (at >= top)
	{
		free_maps(&maps);
		errno = EINVAL;
		return 0;
	}

	memset(&result, 0, sizeof(result));
	result.BaseAddress = at;
	for (i = 0; i < maps.count; i++)
	{
		const map_entry *entry = &maps.entries[i];
		if (entry->start >= top)
			break; /* [vsyscall] and the like: not user space */
		if (entry->end <= at)
			continue;
		if (entry->start > at)
		{
			/* A gap before this mapping. */
			result.RegionSize = (int64_t)(entry->start - at);
			result.State = MEM_FREE;
			result.Protect = PAGE_NOACCESS;
		}
		else
		{
			size_t j;
			int executable = entry->perms[2] == 'x';
			uint64_t allocation_base = entry->start;

			if (entry->has_path)
			{
				for (j = 0; j < maps.count; j++)
				{
					if (!same_file(entry, &maps.entries[j]))
						continue;
					if (maps.entries[j].perms[2] == 'x')
						executable = 1;
					if (maps.entries[j].start < allocation_base)
						allocation_base = maps.entries[j].start;
				}
			}
			result.AllocationBase = allocation_base;
			result.RegionSize = (int64_t)(entry->end - at);
			result.State = MEM_COMMIT;
			result.Protect = protect_of(entry->perms);
			if (entry->is_vdso || (entry->has_path && executable))
				result.Type = MEM_IMAGE;
			else if (entry->has_path)
				result.Type = MEM_MAPPED;
			else
				result.Type = MEM_PRIVATE;
			result.AllocationProtect = result.Type == MEM_IMAGE ? PAGE_EXECUTE_WRITECOPY : result.Protect;
		}
		break;
	}
	if (result.State == 0)
	{
		/* Past the last mapping: free up to the top of the user address space. */
		result.RegionSize = (int64_t)(top - at);
		result.State = MEM_FREE;
		result.Protect = PAGE_NOACCESS;
	}
	free_maps(&maps);

	memcpy(info, &result, sizeof(result));
	errno = 0;
	return (int32_t)sizeof(MEMORY_BASIC_INFORMATION);
}

/* ------------------------------------------------------------------------------------------ */
/* VirtualAllocEx                                                                             */
/* ------------------------------------------------------------------------------------------ */

#if defined(__x86_64__)

/* The state letter of /proc/PID/stat ('t' = stopped by the tracer), or 0. */
static char process_state(pid_t pid)
{
	char path[64], text[512];
	const char *paren;
	ssize_t got;
	int fd;

	snprintf(path, sizeof(path), "/proc/%d/stat", (int)pid);
	fd = open(path, O_RDONLY | O_CLOEXEC);
	if (fd < 0)
		return 0;
	got = read(fd, text, sizeof(text) - 1);
	close(fd);
	if (got <= 0)
		return 0;
	text[got] = '\0';
	paren = strrchr(text, ')');
	return paren && paren[1] == ' ' ? paren[2] : 0;
}

/*
 * Waits for the traced pid to stop. Returns the stop signal, 0 for "stopped, but the status was
 * not seen", or -1 (errno set) on failure.
 *
 * Polls instead of blocking, so that a lost notification cannot hang the caller: after two
 * seconds without a status, a target that /proc shows in tracing stop ('t') is taken as
 * stopped; otherwise ETIMEDOUT. (The tracer is a helper process, see
 * remote_syscall_from_helper, so no one else should wait for these stops.)
 */
static int wait_stop(pid_t pid, int *status)
{
	const struct timespec pause = { 0, 100 * 1000 };
	int polls;

	*status = 0;
	for (polls = 0; polls < 20000; polls++)
	{
		pid_t got = waitpid(pid, status, __WALL | WNOHANG);
		if (got == pid)
		{
			if (WIFSTOPPED(*status))
				return WSTOPSIG(*status);
			errno = ESRCH; /* exited or was killed */
			return -1;
		}
		if (got < 0 && errno != EINTR)
			return -1;
		nanosleep(&pause, NULL);
	}
	if (process_state(pid) == 't')
	{
		*status = 0;
		return 0;
	}
	errno = ETIMEDOUT;
	return -1;
}

/* Finds the address of a "syscall" instruction (0f 05) in an executable mapping of the target. */
static uint64_t find_syscall_instruction(pid_t pid, uint64_t rip)
{
	unsigned char bytes[2];
	unsigned char *chunk;
	map_list maps;
	uint64_t found = 0;
	size_t i, pass;
	int error;

	/* Stopped inside a system call, the instruction just before rip is that syscall. */
	if (rip >= 2 && transfer(pid, rip - 2, bytes, 2, 0, &error) == 2 && bytes[0] == 0x0f &&
	    bytes[1] == 0x05)
		return rip - 2;

	if (!read_maps(pid, &maps))
		return 0;
	chunk = malloc(65536 + 1);
	if (!chunk)
	{
		free_maps(&maps);
		return 0;
	}
	/* First [vdso], then any readable and executable mapping. */
	for (pass = 0; pass < 2 && !found; pass++)
	{
		for (i = 0; i < maps.count && !found; i++)
		{
			const map_entry *entry = &maps.entries[i];
			uint64_t at;
			if (entry->perms[0] != 'r' || entry->perms[2] != 'x' || (pass == 0 && !entry->is_vdso))
				continue;
			for (at = entry->start; at + 1 < entry->end && !found; at += 65536)
			{
				uint64_t want = entry->end - at < 65536 + 1 ? entry->end - at : 65536 + 1;
				uint64_t got = transfer(pid, at, chunk, want, 0, &error);
				uint64_t k;
				for (k = 0; k + 1 < got; k++)
				{
					if (chunk[k] == 0x0f && chunk[k + 1] == 0x05)
					{
						found = at + k;
						break;
					}
				}
			}
		}
	}
	free(chunk);
	free_maps(&maps);
	return found;
}

/*
 * Makes the target run one system call, nr(a1, ..., a6), and returns what it returned (for
 * mmap an address, or -errno). The target is attached with PTRACE_SEIZE, stopped with
 * PTRACE_INTERRUPT, its registers are saved, pointed at a syscall instruction with the call's
 * arguments (orig_rax = -1 so the kernel does not restart an interrupted system call on top of
 * it), single-stepped over that instruction, restored and detached; a system call the target
 * was blocked in is restarted (or sees EINTR) exactly as after any signal.
 */
static int64_t remote_syscall(pid_t pid, long nr, uint64_t a1, uint64_t a2, uint64_t a3, uint64_t a4,
			      uint64_t a5, uint64_t a6)
{
	struct user_regs_struct saved, regs;
	uint64_t instruction;
	int status, sig, pending = 0, steps;
	int64_t result = -EFAULT;

	if (ptrace(PTRACE_SEIZE, pid, 0, 0) != 0)
		return -errno;
	if (ptrace(PTRACE_INTERRUPT, pid, 0, 0) != 0)
	{
		result = -errno;
		ptrace(PTRACE_DETACH, pid, 0, 0);
		return result;
	}
	/* Wait for the interrupt stop; a signal arriving first is stopped on too, and kept. */
	sig = wait_stop(pid, &status);
	if (sig < 0)
	{
		result = -errno;
		if (errno != ESRCH)
			ptrace(PTRACE_DETACH, pid, 0, 0);
		return result;
	}
	if (sig > 0 && status >> 16 != PTRACE_EVENT_STOP)
		pending = sig;

	if (ptrace(PTRACE_GETREGS, pid, 0, &saved) != 0)
	{
		result = -errno;
		goto detach;
	}
	instruction = find_syscall_instruction(pid, saved.rip);
	if (instruction == 0)
	{
		result = -ENOEXEC;
		goto detach;
	}

	regs = saved;
	regs.rax = (unsigned long long)nr;
	regs.orig_rax = (unsigned long long)-1;
	regs.rdi = a1;
	regs.rsi = a2;
	regs.rdx = a3;
	regs.r10 = a4;
	regs.r8 = a5;
	regs.r9 = a6;
	regs.rip = instruction;
	if (ptrace(PTRACE_SETREGS, pid, 0, &regs) != 0)
	{
		result = -errno;
		goto restore;
	}

	for (steps = 0; steps < 16; steps++)
	{
		if (ptrace(PTRACE_SINGLESTEP, pid, 0, 0) != 0)
		{
			result = -errno;
			goto restore;
		}
		sig = wait_stop(pid, &status);
		if (sig < 0)
		{
			result = -errno;
			if (errno == ESRCH)
				return result; /* the target is gone */
			goto restore;
		}
		if (ptrace(PTRACE_GETREGS, pid, 0, &regs) != 0)
		{
			result = -errno;
			goto restore;
		}
		if (regs.rip == instruction + 2)
		{
			result = (int64_t)regs.rax;
			if (sig > 0 && sig != SIGTRAP && (status >> 16) == 0)
				pending = sig;
			break;
		}
		if (sig > 0 && sig != SIGTRAP && (status >> 16) == 0)
			pending = sig; /* a signal came before the step; deliver it on detach */
		if (regs.rip != instruction)
		{
			result = -EFAULT;
			break;
		}
	}

restore:
	ptrace(PTRACE_SETREGS, pid, 0, &saved);
detach:
	ptrace(PTRACE_DETACH, pid, 0, (void *)(intptr_t)pending);
	return result;
}

/*
 * Runs remote_syscall in a short-lived child process and reads the result from a pipe. The
 * target is often a child of the calling .NET process (a test starts the stand-in game with
 * Process.Start), and a traced child's ptrace stops are reported to waitpid in the tracer's
 * process: .NET's SIGCHLD handling, which waitpid()s its children, then took a stop for an exit,
 * marked the target as exited (Process.HasExited = true) and got stuck on it - which is what
 * happened, now and then, when the tracer was the calling process itself. With a helper
 * process as the tracer the calling process sees no ptrace stop; it only reaps the helper.
 * Between fork and _exit only system calls and malloc (which glibc keeps usable in the child
 * of fork) are used.
 */
static int64_t remote_syscall_from_helper(pid_t pid, long nr, uint64_t a1, uint64_t a2, uint64_t a3,
					  uint64_t a4, uint64_t a5, uint64_t a6)
{
	int64_t result = -EIO;
	int fds[2], status;
	size_t got = 0;
	pid_t child;

	if (pipe2(fds, O_CLOEXEC) != 0)
		return -errno;
	child = fork();
	if (child < 0)
	{
		result = -errno;
		close(fds[0]);
		close(fds[1]);
		return result;
	}
	if (child == 0)
	{
		close(fds[0]);
		result = remote_syscall(pid, nr, a1, a2, a3, a4, a5, a6);
		_exit(write(fds[1], &result, sizeof(result)) == (ssize_t)sizeof(result) ? 0 : 1);
	}

	close(fds[1]);
	while (got < sizeof(result))
	{
		ssize_t part = read(fds[0], (char *)&result + got, sizeof(result) - got);
		if (part < 0 && errno == EINTR)
			continue;
		if (part <= 0)
		{
			result = -EIO; /* the helper died without an answer */
			break;
		}
		got += (size_t)part;
	}
	close(fds[0]);
	/* Reap the helper. (Should the runtime have reaped it already, this fails with ECHILD.) */
	while (waitpid(child, &status, 0) < 0 && errno == EINTR)
		;
	return result;
}

#endif /* __x86_64__ */

/*
 * VirtualAllocEx(IntPtr hProcess, IntPtr lpAddress, uint dwSize, AllocationType flAllocationType,
 *                MemoryProtection flProtect) -> IntPtr
 * Private anonymous memory in the target, created by the target's own mmap (see remote_syscall and
 * remote_syscall_from_helper).
 * Without lpAddress it is placed below 2 GB (MAP_32BIT), as a 32-bit process's memory would be;
 * with lpAddress, exactly there (MAP_FIXED_NOREPLACE; committing pages of an earlier
 * reservation, as Windows allows, is not supported). MEM_RESERVE without MEM_COMMIT maps
 * inaccessible pages. Returns the address, or 0 with errno set. On other architectures than
 * x86-64 it always returns 0 (errno ENOSYS).
 */
EXPORT intptr_t VirtualAllocEx(intptr_t process, intptr_t address, uint32_t size, uint32_t allocation_type,
			       uint32_t protect)
{
	pid_t pid = resolve_handle(process);
	int prot, flags;

	if (pid == 0)
		return 0;
	if (size == 0 || (allocation_type & (MEM_COMMIT | MEM_RESERVE)) == 0)
	{
		errno = EINVAL;
		return 0;
	}
	switch (protect & 0xffu)
	{
	case PAGE_NOACCESS: prot = PROT_NONE; break;
	case PAGE_READONLY: prot = PROT_READ; break;
	case PAGE_READWRITE:
	case PAGE_WRITECOPY: prot = PROT_READ | PROT_WRITE; break;
	case PAGE_EXECUTE: prot = PROT_EXEC; break;
	case PAGE_EXECUTE_READ: prot = PROT_READ | PROT_EXEC; break;
	case PAGE_EXECUTE_READWRITE:
	case PAGE_EXECUTE_WRITECOPY: prot = PROT_READ | PROT_WRITE | PROT_EXEC; break;
	default: errno = EINVAL; return 0;
	}
	flags = MAP_PRIVATE | MAP_ANONYMOUS;
	if (!(allocation_type & MEM_COMMIT))
	{
		prot = PROT_NONE;
		flags |= MAP_NORESERVE;
	}

#if defined(__x86_64__)
	{
		int64_t mapped;
		if (address != 0)
			flags |= MAP_FIXED_NOREPLACE;
		else
			flags |= MAP_32BIT;
		mapped = remote_syscall_from_helper(pid, SYS_mmap, (uint64_t)address, size, (uint64_t)prot, (uint64_t)flags,
					(uint64_t)-1, 0);
		if (mapped < 0 && mapped > -4096)
		{
			errno = (int)-mapped;
			return 0;
		}
		if (address != 0 && (uint64_t)mapped != (uint64_t)address)
		{
			/* An old kernel took MAP_FIXED_NOREPLACE as a hint; Windows would have failed. */
			remote_syscall_from_helper(pid, SYS_munmap, (uint64_t)mapped, size, 0, 0, 0, 0);
			errno = EEXIST;
			return 0;
		}
		errno = 0;
		return (intptr_t)mapped;
	}
#else
	(void)address;
	(void)prot;
	(void)flags;
	errno = ENOSYS;
	return 0;
#endif
}

/*
 * IsWow64Process(IntPtr hProcess, out bool wow64Process) -> bool
 * Always TRUE with *wow64Process = TRUE: the stand-in game keeps 4-byte pointers below 2 GB, as
 * a 32-bit game under WOW64 does. Fails (FALSE, EBADF/EFAULT) only for handle 0 or no pointer.
 */
EXPORT BOOL IsWow64Process(intptr_t process, BOOL *wow64_process)
{
	if (process == 0)
	{
		errno = EBADF;
		return FALSE;
	}
	if (wow64_process == NULL)
	{
		errno = EFAULT;
		return FALSE;
	}
	*wow64_process = TRUE;
	errno = 0;
	return TRUE;
}
