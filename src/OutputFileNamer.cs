/// <summary>
/// Builds a report file name from a semicolon-separated list of field definitions, read against the
/// assembly of the model object given to the constructor. That assembly is a part's assembly, or
/// the object itself when it is already an assembly. BuildFileName splits each definition into
/// field, property name and width, asks GetFieldValue for the text and appends the results in
/// order. It then removes characters that are not allowed in Windows file names. GetFieldValue
/// reads assembly report properties, project information, the clock, or the stored sequence number
/// and group name, then fits the text to the width by cutting it or padding it with underscores.
/// </summary>
internal class OutputFileNamer
    {
        /// <summary>
        /// Stays null when the constructor gets neither a part nor an assembly. GetFieldValue then
        /// skips every assembly-based field, and those fields come out empty, or all underscores
        /// when a width applies.
        /// </summary>
        private Tekla.Structures.Model.Assembly assembly;

        /// <summary>
        /// Used only by the CAN field, as the zero-padded counter in the name.
        /// </summary>
        private int sequenceNumber;

        /// <summary>
        /// Entries are separated by ';' and each entry is "field,property,width"; "Default" in a
        /// slot means none.
        /// </summary>
        private string fieldDefinitions = string.Empty;

        private string groupName = string.Empty;

        /// <summary>
        /// Any other kind of model object leaves assembly null; the other three arguments are
        /// stored unchanged.
        /// </summary>
        internal OutputFileNamer(Tekla.Structures.Model.ModelObject modelObject, string fieldDefinitions, int sequenceNumber, string groupName)
        {
            Tekla.Structures.Model.Part part = modelObject as Tekla.Structures.Model.Part;

            this.groupName = groupName;

            this.fieldDefinitions = fieldDefinitions;

            this.sequenceNumber = sequenceNumber;

            if (part != null)
            {
                assembly = part.GetAssembly();
            }
            else if (modelObject is Tekla.Structures.Model.Assembly)
            {
                assembly = modelObject as Tekla.Structures.Model.Assembly;
            }
        }

        /// <summary>
        /// Returns the first bracketed run including its brackets, or an empty string when there is
        /// none. The lazy match stops at the first ']', so "a [3] b [7]" gives "[3]".
        /// </summary>
        internal static string ExtractNumber(string text)
        {
            return System.Text.RegularExpressions.Regex.Match(text, "[[](.*?)[]]").Value;
        }

        internal string BuildFileName()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            if (!string.IsNullOrEmpty(fieldDefinitions))
            {
                // Each entry must have at least three comma-separated parts, because parts[1] and
                // parts[2] are indexed directly and nothing in this method catches the resulting
                // exception.
                foreach
                    (string definition in
                        System.Linq.Enumerable.ToList<string>
                            (fieldDefinitions.Split
                                 (new char[] {
                              ';'
                          })))
                {
                    System.Collections.Generic.List<string> parts =
                        System.Linq.Enumerable.ToList<string>(definition.Split(new char[] { ',' }));

                    // An empty field matches no case in GetFieldValue, so a "Default" field slot
                    // adds nothing beyond width padding.
                    string field = parts[0].Equals("Default") ? string.Empty : parts[0];
                    string propertyName = parts[1].Equals("Default") ? string.Empty : parts[1];

                    int width = 0;

                    // NoMaxLength is the sentinel for "no width": the value is neither padded nor, in
                    // practice, truncated.
                    if (parts[2].Equals("Default"))
                    {
                        width = QuaroFen.ReportFileNameGeneratorWindow.NoMaxLength;
                    }
                    else
                    {
                        // The width slot selects an IndexOptions entry by a bracketed index:
                        // "Width [2]" selects IndexOptions[2]. Text without brackets means no
                        // width.
                        string index = ExtractNumber(parts[2]);

                        if (string.IsNullOrEmpty(index))
                        {
                            width = QuaroFen.ReportFileNameGeneratorWindow.NoMaxLength;
                        }
                        else if
                            (string.IsNullOrEmpty
                                 (ExtractNumber(QuaroFen.ReportFileNameGeneratorWindow.IndexOptions[int.Parse(index.Trim('[', ']'))])))
                        {
                            width = QuaroFen.ReportFileNameGeneratorWindow.NoMaxLength;
                        }
                        else
                        {
                            // The width comes from the bracketed part of the selected IndexOptions
                            // entry, not from the definition text itself.
                            width =
                                int.Parse
                                    (ExtractNumber(QuaroFen
                                            .ReportFileNameGeneratorWindow.IndexOptions[int.Parse(index.Trim('[', ']'))]));
                        }
                    }

                    // GetFieldValue catches its own errors and always returns a string, so a field
                    // that cannot be read does not stop the others.
                    string value = GetFieldValue(assembly, field, propertyName, width);

                    builder.Append(value);
                }
            }

            // Removes backslash, <, >, double quote, ?, *, colon, slash and |. The position
            // advances only when nothing was removed, because a removal shifts the next character
            // into the current slot; "A::B" loses both colons and becomes "AB".
            int position = 0;

            while (position < builder.Length)
            {
                if
                (builder[position] == '\\' || builder[position] == '<' || builder[position] == '>' || builder[position] == '"' || builder[position] == '?'
                 || builder[position] == '*' || builder[position] == ':' || builder[position] == '/' || builder[position] == '|')
                {
                    builder.Remove(position, 1);
                }
                else
                {
                    position++;
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Drops as many leading characters of the mark as the name is long, plus one more when the
        /// mark contains *, (, {, [ or the Excel_templates folder text. Mark "B(12" with name "B"
        /// gives "12", while "B-12" gives "-12". A name longer than the mark makes Substring throw,
        /// and GetFieldValue's catch turns that into an empty value.
        /// </summary>
        private string StripNamePrefix(string position, string name)
        {
            int offset = 0;

            if (position.Contains("*") || position.Contains("(") || position.Contains(@"\Excel_templates")
                || position.Contains("{") || position.Contains("["))
            {
                offset++;
            }

            return position.Substring(name.Length + offset);
        }

        /// <summary>
        /// Resolves one field to text, then fits it to width. Longer text is cut to the first width
        /// characters; shorter text is padded with underscores unless width is NoMaxLength. With
        /// width 5, "AB" becomes "AB___" and "ABCDEFG" becomes "ABCDE". A field matching no case
        /// yields an empty value.
        /// </summary>
        private string GetFieldValue(Tekla.Structures.Model.Assembly assembly, string field, string propertyName, int width)
        {
            string value = string.Empty;

            try
            {
                int number = 0;

                System.Collections.Hashtable properties;
                System.Collections.ArrayList names;
                string name;
                double rounded;
                System.DateTime now;

                // Fields that need the assembly are tried first, and the second switch handles
                // fields that do not. No field name appears in both switches, so at most one case
                // sets the value.
                if (assembly != null)
                {
                    switch (field)
                    {
                        case "PartPositionZ":
                            assembly.GetReportProperty("ASSEMBLY_POS", ref value);
                            break;

                        case "PART.POS.X":
                            // Integer report properties are read into number and converted to
                            // text; string properties are read straight into value.
                            ModelObjectResolver.GetMainPart(assembly).GetReportProperty("PART.POS.X", ref number);
                            value = number.ToString();
                            break;

                        case "PartPositionX":
                            ModelObjectResolver.GetMainPart(assembly).GetReportProperty(propertyName, ref value);
                            break;

                        // Reads only the property named by propertyName, passing the same one-name
                        // list for every name list of GetAllReportProperties.
                        case "ALL_NAME":
                            properties = new System.Collections.Hashtable();

                            properties.Clear();

                            names = new System.Collections.ArrayList();

                            names.Add(propertyName);

                            assembly.GetAllReportProperties(names, names, names, ref properties);

                            if (properties.Count > 0)
                            {
                                // Doubles are rounded to three decimals and written with the
                                // invariant culture, so 1234.56789 becomes "1234.568" with a dot
                                // on any system.
                                if (properties[propertyName].GetType() == typeof(double))
                                {
                                    rounded = System.Math.Round((double)properties[propertyName], 3);

                                    value =
                                        rounded.ToString(System.Globalization
                                                        .CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    value = properties[propertyName].ToString();
                                }
                            }
                            break;

                        case "NAME_ALLOW_MACRO":
                            name = string.Empty;

                            // The position mark and the name are read separately, and
                            // StripNamePrefix uses the name's length to cut it off the mark.
                            assembly.GetReportProperty("ASSEMBLY_POS", ref value);

                            assembly.GetReportProperty("NAME", ref name);

                            value = StripNamePrefix(value, name);
                            break;

                        case "MAIN_NAME_ALLOW_MACRO":
                            name = string.Empty;

                            assembly.GetReportProperty("MAIN_POSITION", ref value);

                            assembly.GetReportProperty("MAIN_NAME", ref name);

                            value = StripNamePrefix(value, name);
                            break;

                        case "MAIN_POS":
                            assembly.GetReportProperty("MAIN_POSITION", ref value);
                            break;

                        case "PART_POS":
                            ModelObjectResolver.GetMainPart(assembly).GetReportProperty("MAIN_PART_NUMBER", ref number);
                            value = number.ToString();
                            break;

                        case "GetIdentifierAssembly":
                            value = ModelObjectResolver.GetMainPart(assembly).Identifier.ID.ToString();
                            break;

                        case "ASSEMBLY.SUBTYPE":
                            ModelObjectResolver.GetMainPart(assembly).GetReportProperty("MAIN_PART_SUBTYPE", ref value);
                            break;
                    }
                }

                switch (field)
                {
                    case "PROJECT_NAME":
                        value = new Tekla.Structures.Model.Model().GetProjectInfo().Name;
                        break;

                    case "CAN":
                        // Zero-pads the sequence number to width digits, capped at 24: width 4 and
                        // sequence 7 give "0007". Width 0 builds an empty format string, which
                        // prints the number as it is.
                        value = sequenceNumber.ToString(new string('0', width > 24 ? 24 : width));
                        break;

                    case "CURR_DATE_SAP":
                        now = System.DateTime.Now;

                        // CURR_DATE_SAP and CURR_DATE give the same eight digits, year first,
                        // taken from local time.
                        value = now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "PROJ_CODE":
                        // Searches the project's user properties by propertyName;
                        // GetProjectUserProperty sets the order of lookup.
                        value = GetProjectUserProperty(propertyName, new Tekla.Structures.Model.Model().GetProjectInfo());
                        break;

                    case "ProjectNumber":
                        value = new Tekla.Structures.Model.Model().GetProjectInfo().ProjectNumber;
                        break;

                    case "CURR_DATE":
                        now = System.DateTime.Now;

                        value = now.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "CURR_TIME":
                        now = System.DateTime.Now;

                        // Six digits in 24-hour form, taken from local time.
                        value = now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "AB":
                        // Copies the property slot literally, giving fixed text in the name.
                        value = propertyName;
                        break;

                    case "BOS_GROUP":
                        value = groupName;
                        break;

                    case "BOS_REGROUP":
                        // Bracket and brace are not among the characters BuildFileName strips, so
                        // they stay in the final name.
                        value = "[";
                        break;

                    case "BOS":
                        value = "{";
                        break;

                    case "FATHER_MARK":
                        value = "NI3 N131";
                        break;
                }

                // Runs for every field, so the Excel_templates folder text is removed even from
                // model property values.
                value = value.Replace(@"\Excel_templates", string.Empty);
            }
            catch
            {
                // Any exception while reading leaves an empty value, which is still padded to
                // width below.
                value = string.Empty;
            }

            if (value.Length > width)
            {
                return value.Substring(0, width);
            }

            if (value.Length < width && width != QuaroFen.ReportFileNameGeneratorWindow.NoMaxLength)
            {
                return value + new string('_', width - value.Length);
            }

            return value;
        }

        /// <summary>
        /// Looks for propertyName among the project's string user properties, then integer, then
        /// double, and returns the first hit as text. A name found in none of them gives an empty
        /// string.
        /// </summary>
        private string GetProjectUserProperty(string propertyName, Tekla.Structures.Model.ProjectInfo projectInfo)
        {
            string value = string.Empty;

            System.Collections.Hashtable[] properties = new System.Collections.Hashtable[3];

            properties[0] = new System.Collections.Hashtable();

            properties[1] = new System.Collections.Hashtable();

            properties[2] = new System.Collections.Hashtable();

            projectInfo.GetStringUserProperties(ref properties[0]);

            projectInfo.GetIntegerUserProperties(ref properties[1]);

            projectInfo.GetDoubleUserProperties(ref properties[2]);

            if (properties[0].ContainsKey(propertyName))
            {
                value = (string)properties[0][propertyName];
            }
            else if (properties[1].ContainsKey(propertyName))
            {
                value = properties[1][propertyName].ToString();
            }
            else if (properties[2].ContainsKey(propertyName))
            {
                value = properties[2][propertyName].ToString();
            }

            return value;
        }
    }
