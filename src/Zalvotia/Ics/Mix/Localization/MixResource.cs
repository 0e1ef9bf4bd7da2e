/*
 * Empty marker type naming the resource used for data-annotation messages.
 */
namespace Zalvotia.Ics.Mix.Localization;

public class MixResource;
