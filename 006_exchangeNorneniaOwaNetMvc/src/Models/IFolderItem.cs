/*
 * Extends IFolder with item-level data: a size, a receive date as both a nullable value and a
 * string, a version, archive, deletion and lock state, an owner, a property bag, tags and a
 * read-permission flag. IsDeleted, IsLost and HasReadPermission are the only settable additions.
 */
using System;
using System.Collections.Generic;
namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IFolderItem : IFolder
	{
		long Size { get; }
		DateTime? RecDate { get; }
		string RecDateString { get; }
		int Version { get; }
		bool IsArchived { get; }
		bool IsDeleted { get; set; }
		bool IsLost { get; set; }
		ItmType Type { get; }
		bool IsFolder { get; }
		LockStatus IsLocked { get; }
		string Owner { get; }
		IDictionary<string, object> Properties { get; }
		bool IsTagged { get; }
        bool IsCommented { get; }

		string ServerName { get; }
		int? RetentionOverride { get; }

        long DocSeqId { get; }
        List<Tag> Tags { get; }
        Boolean HasReadPermission { get; set; }
        Boolean IsMarkedForDeletion { get; }
    }


    /// <summary>
    /// The four values IsLocked can report: not locked, locked from this result, locked from
    /// another result, or locked by someone else.
    /// </summary>
    public enum LockStatus
    {
        NotLocked,
        LockedFromThisResult,
        LockedFromOtherResult,
        LockedByOther
    }
}
