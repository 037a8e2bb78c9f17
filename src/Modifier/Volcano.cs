/*
 * Declares an empty Volcano class in the modifier namespace, with no members.
 */
namespace QUAMERA.HMES.Modifier {
    class Volcano {        
    }
}
