/* Stand-in for the Win32 call GetDriveType of Kernel32.dll, which Mono does not have. The program's
 * App.config maps Kernel32.dll's GetDriveType to this library with Mono's <dllmap>. It classifies the
 * file system that holds the given root path, as statfs reports it, into the Win32 drive types. */
#include <sys/vfs.h>

#define DRIVE_UNKNOWN 0
#define DRIVE_NO_ROOT_DIR 1
#define DRIVE_FIXED 3
#define DRIVE_REMOTE 4
#define DRIVE_CDROM 5
#define DRIVE_RAMDISK 6

unsigned int GetDriveType(const char *rootPathName)
{
    struct statfs fs;

    if (rootPathName == 0 || statfs(rootPathName, &fs) != 0)
        return DRIVE_NO_ROOT_DIR;

    switch ((unsigned long)fs.f_type) {
    case 0xEF53:     /* ext2, ext3, ext4 */
    case 0x58465342: /* xfs */
    case 0x9123683E: /* btrfs */
    case 0xF2F52010: /* f2fs */
    case 0x3153464A: /* jfs */
    case 0x52654973: /* reiserfs */
    case 0x5346544E: /* ntfs */
    case 0x4D44:     /* vfat */
    case 0x2011BAB0: /* exfat */
    case 0x794C7630: /* overlay, whose layers lie on disk */
        return DRIVE_FIXED;
    case 0x6969:     /* nfs */
    case 0x517B:     /* smb */
    case 0xFF534D42: /* cifs */
    case 0xFE534D42: /* smb2 */
    case 0x01021997: /* 9p */
    case 0x73757245: /* coda */
    case 0x5346414F: /* afs */
        return DRIVE_REMOTE;
    case 0x9660:     /* iso9660 */
    case 0x15013346: /* udf */
        return DRIVE_CDROM;
    case 0x01021994: /* tmpfs */
    case 0x858458F6: /* ramfs */
        return DRIVE_RAMDISK;
    default:
        return DRIVE_UNKNOWN;
    }
}
