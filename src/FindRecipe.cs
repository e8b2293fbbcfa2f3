/*
 * Describes a recipe: a level, a list of input kinds, the kind it yields, and a key built from the
 * inputs. The key joins the inputs' text forms after sorting, so the same inputs in any order give
 * the same key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class FindRecipe {
    public FindRecipe(int level, List<FindKinds> findKinds, FindKinds newKind) {
        this.level = level;
        this.findKinds = findKinds;
        this.newKind = newKind;
        this.code = GetCode(findKinds);
    }

    public int level;
    public List<FindKinds> findKinds { get; private set; }
    public FindKinds newKind { get; private set; }
    public string code { get; private set; }

    public static string GetCode(List<FindKinds> kinds) {
        // This sorts the caller's list in place. The constructor stores that same list, so
        // findKinds ends up sorted too.
        kinds.Sort();

        var builder = new System.Text.StringBuilder();
        for(int i = 0; i < kinds.Count; i++)
        builder.Append(kinds[i].ToString());

        return builder.ToString();
    }
}
