/*
 * Internal list of protocols, numbered 0 to 2 in declared order.
 */
namespace EOSUtility {

    internal enum Protocol {
        RAPI,
        DCPPTP,
        EOSPTP
    }
}
