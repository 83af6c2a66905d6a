/*
 * Adds an attachment list and an importance level of Low, Normal or High on top of IFolderItem.
 */
using System.Collections.Generic;
namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IFolderItemEx : IFolderItem, IFolder
    {
        List<IAttachment> Attachments { get; }
        ImportanceFlag Importance { get; }


    }

    public enum ImportanceFlag
    {
        Low,
        Normal,
        High
    }
}
