/*
 * Setting items numbered from OwnerName = 0 through PersonalFunction = 3.
 */
namespace EOSUtility {

    public enum SettingItem {
        OwnerName				=0,
        DateTime				,
        CardInit				,
        PersonalFunction
    }
}
