/*
 * Wraps a key-value store and rejects a null store at construction with ArgumentNullException, so
 * the field is never null.
 */
using LORVINOR.Core;
using System;
using System.ComponentModel.Design;

namespace BradeNor.Utils;

public partial class PopupShownHelper
{
    readonly IKVPStoreService kvpStoreService;

    public PopupShownHelper(IKVPStoreService kvpStoreService)
    {
        ArgumentNullException.ThrowIfNull(kvpStoreService);

        this.kvpStoreService = kvpStoreService;
    }
}
