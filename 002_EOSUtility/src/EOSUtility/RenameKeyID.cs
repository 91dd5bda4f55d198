/*
 * Rename keys with explicit values from Non = 0 to SequentialNumber = 17, so a stored number keeps
 * its member even if the list is reordered.
 */
namespace EOSUtility
{
    public enum RenameKeyID
    {
        Non = 0,
        ShootingDateYMD = 1,
        ShootingDateMDY = 2,
        ShootingDateDMY = 3,
        ShootingYearYY = 4,
        ShootingYear = 5,
        ShootingMonth = 6,
        ShootingDay = 7,
        ShootingTime = 8,
        DownloadTime = 9,
        FolderNumber = 10,
        ImageNumber = 11,
        Prefix = 12,
        OwnerName = 13,
        ISO = 14,
        BodyNo = 15,
        CameraModel = 16,
        SequentialNumber = 17
    }
}
