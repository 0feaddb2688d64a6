/*
 * Declares std containers and their nested node and iterator types as fieldless structs of fixed
 * size, so pointers to them step by the right stride and blocks of the right size can be
 * allocated; no member can be read by name. Most containers take 12 bytes, and the nodes take
 * between 20 and 268 bytes. Iterators take 4 bytes, except the 8-byte const_iterator of af and ag,
 * which are 16-byte containers.
 */
using System.Runtime.InteropServices;

namespace std {
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct aa {
        /// <summary>
        /// A nested struct is a type declared in aa's scope, not a field, so aa stays 12 bytes
        /// however large _Node is; the 20 bytes count only for blocks allocated as nodes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        internal struct _Node { }
    }
    /// <summary>
    /// With no fields, Sequential has no order to keep, so Size alone sets the extent seen by both
    /// sizeof and marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct dm { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct dn { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct dp { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct dq { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct dr {
        /// <summary>
        /// Pointer arithmetic steps by sizeof: a dr.iterator* plus 3 moves 12 bytes, and a dr* plus
        /// 1 also moves 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct du {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct e {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ea {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct eb {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct eg {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct el {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct eo {
        [StructLayout(LayoutKind.Sequential, Size = 124)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct fk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct i { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ih {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ij { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct il { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct im {
        [StructLayout(LayoutKind.Sequential, Size = 76)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct io {
        [StructLayout(LayoutKind.Sequential, Size = 108)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct jx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ka {
        [StructLayout(LayoutKind.Sequential, Size = 268)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct kx {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lb {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct lk { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct q { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct v { }
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct z {
        [StructLayout(LayoutKind.Sequential, Size = 20)]
        internal struct _Node { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 108)]
    internal struct op { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct af {
        /// <summary>
        /// At 8 bytes, an af.const_iterator* plus 1 moves 8 bytes, twice the stride of every other
        /// iterator here except ag's.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct ag {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct const_iterator { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct k {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct iterator { }
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct const_iterator { }
    }
    /// <summary>
    /// Four bytes, one pointer in this layout, the same size as the smart-pointer structs in the
    /// global namespace.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ah { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ed { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ff { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct @string { }
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct wstring { }
    /// <summary>
    /// Without Size, sizeof gives 1 for these fieldless structs, so no layout or stride can be
    /// taken from them.
    /// </summary>
    internal struct ac { }
    internal struct bd { }
    internal struct ik { }
    internal struct iu { }
    internal struct jq { }
    internal struct ju { }
    internal struct jy { }
    internal struct kh { }
    internal struct tb { }
    internal struct w { }
}
